/*
 * Holds one hero's energy state, built either from a Proto.Energy message or from the role table's
 * maximum, and converted back through the energy property. Newenergy predicts the value after t
 * ticks of 0.1 s according to the Recover mode. Absorb takes the time, value and mode from a newer
 * message and keeps the configured Max, Speed, Use and RecoverDelay. Json.NET calls the
 * ShouldSerialize methods, so those four fields are written only while FirstSerialize is set.
 */
using System;
using Proto;
using Logic;
using Newtonsoft.Json;

namespace Define {
    /// <summary>
    /// energy data
    /// </summary>
    public class Energy
    {
        public int CurrentTime;//0.1秒
        public int Current;
        //恢复状态
        public int Recover;
        public int Max;
        public int Speed;
        public int Use;
        public int RecoverDelay;//0.1秒
        [JsonIgnore]
        public bool FirstSerialize;

        public Energy(Proto.Energy e)
        {
            CurrentTime = e.CurrentTime;
            Current = e.Current;
            Recover = e.Recover;
            Max = e.Max;
            Speed = e.Speed;
            Use = e.Use;
            RecoverDelay = e.RecoverDelay;
        }
        public Energy(HeroType type)
        {
            var role = Data.RawRole[type];
            CurrentTime = 0;
            Max = (int)role.BodyInfo.MaxEnegy;
            // Current is kept in tenths of Max: a role whose MaxEnegy is 50 starts full at 500,
            // which is also the cap Newenergy uses.
            Current = Max * 10;
            Use = 0;
            Speed = 1;
            RecoverDelay = 10;
            Recover = 0;
        }
        public Energy()
        {

        }

        public bool ShouldSerializeMax()
        {
            return FirstSerialize;
        }
        public bool ShouldSerializeSpeed()
        {
            return FirstSerialize;
        }

        public bool ShouldSerializeUse()
        {
            return FirstSerialize;
        }

        public bool ShouldSerializeRecoverDelay()
        {
            return FirstSerialize;
        }
        public Proto.Energy energy
        {
            get
            {
                return new Proto.Energy
                {
                    CurrentTime = CurrentTime,
                    Current = Current,
                    Recover = Recover,
                    Max = Max,
                    Speed = Speed,
                    Use = Use,
                    RecoverDelay = RecoverDelay,
                };
            }
        }
        #region
        public int GetMilliSec(DateTime start)
        {
            // Elapsed milliseconds divided by 100 give tenths of a second since start, and the
            // stored CurrentTime is subtracted; 2,500 ms with CurrentTime 10 gives 15.
            return (int)((XTime.Now - start).TotalMilliseconds / 100 - CurrentTime);
        }

        /// <summary>
        /// Recover 0 holds the value, 1 refills only after RecoverDelay ticks, and any other value
        /// applies Use per tick and floors at 0. Example for mode 1 with Speed 1, RecoverDelay 10,
        /// Current 100, Max 50 and t 25: 15 ticks count, and 115 stays under the cap of 500.
        /// </summary>
        public int Newenergy(int t)
        {
            if (Recover == 0)
            {
                return Current;
            }
            else if (Recover == 1)
            {
                int temp = Speed * (t - RecoverDelay >= 0 ? t - RecoverDelay : 0);
                return (temp + Current) >= Max*10 ? Max*10 : (temp + Current);
            }
            else
            {
                int temp2 = Use * t + Current;
                return temp2 <= 0 ? 0 : temp2;
            }
        }
        public void Absorb(Proto.Energy E)
        {
            CurrentTime = E.CurrentTime;
            Current = E.Current;
            Recover = E.Recover;
        }
        #endregion
    }
}

/*
 * A hero's shield in two parts: a lasting amount and a temporary amount stamped with its start
 * time. The temporary part counts only while TShieldAlive holds, and TotalShield adds both parts.
 */
using Newtonsoft.Json;

namespace Define
{
    public partial class Shield
    {
        int eternal_;
        int temp_;
        byte[] temp__Start;
        public Shield(Proto.Shield s)
        {
            // The message must not be null here, and Absorb below expects the same.
            eternal_ = s.eternal_;
            temp_ = s.temp_;
            temp__Start = s.temp_Start;
        }

        public Shield()
        {}

        public int TotalShield { get {
                return EShield + TShield;
            } }
        public int EShield { get {
                return eternal_;
            } }
        public int TShield {
            get {
                // Reading TShield clears an expired temporary amount, so this getter changes
                // state.
                if (temp_!=0)
                {
                    if (!TShieldAlive)
                    {
                        temp_ = 0;
                    }
                }
                return temp_;
            }
        }

        /// <summary>
        /// temp_Start is the start time (DateTime.ToBinary). Temporary shield comes from Blackman's
        /// light shield and lasts its skill param1 seconds.
        /// </summary>
        [JsonIgnore]
        public bool TShieldAlive { get {
                if (temp__Start == null)
                {
                    return false;
                }
                // The start bytes are read as an Int64 in the platform's byte order; the shield is
                // alive while fewer seconds than the Blackman skill's param1 have passed.
                var start = System.DateTime.FromBinary(System.BitConverter.ToInt64(temp__Start, 0));
                return (XTime.Now - start).TotalSeconds < Data.RawRole[HeroType.Blackman].Skill.param1;
            } }

        public Proto.Shield shield { get {
                return new Proto.Shield()
                {
                    eternal_=eternal_,
                    temp_=temp_,
                    temp_Start = temp__Start
                };
            } }
        public void Absorb(Proto.Shield s)
        {
            eternal_ = s.eternal_;
            temp_ = s.temp_;
            temp__Start = s.temp_Start;
        }
    }
}

/*
 * Two tick counters for periodic effects, timed in seconds from construction by XTime.Now.
 * Periodics spreads a fixed total over a set number of one-second ticks and reports each tick's
 * share, ending after the last one. EtenalPeriodics yields the same value each second, either with
 * no end (LifeTime -1) or until LastJump reaches LifeTime. Callers poll TryJump, which advances at
 * most one tick per call.
 */
using System;
using Newtonsoft.Json;

namespace Define.Buff
{
    public class Periodics
    {

        public bool IsDead;
        public int TotalValue;
        public int TotalJump;
        public int CurrentValue;
        public int Currentjump;
        public DateTime Start;

        public Periodics(int values, int jump)
        {
            Start = XTime.Now;
            TotalValue = values;
            TotalJump = jump;
        }

        public float Time { get { return (float)(XTime.Now - Start).TotalSeconds; } }

        public bool TryJump(out int value)
        {
            value = 0;
            if (IsDead)
            {
                return false;
            }
            // Tick n is due once n seconds have passed since Start; a caller that polls late
            // catches up one tick per call.
            if (Time >= Currentjump + 1)
            {
                value = Jump();
                return true;
            }
            return false;
        }

        public int Jump()
        {
            Currentjump += 1;
            var o = CurrentValue;
            // Values are cumulative and truncated, so rounding never drifts: total 10 over 3 jumps
            // gives 3, 6, 10, returning deltas 3, 3 and 4.
            CurrentValue = (int)(TotalValue / (float)TotalJump * Currentjump);
            if (Currentjump >= TotalJump)
            {
                IsDead = true;
            }
            return CurrentValue - o;
        }
    }
    public class EtenalPeriodics
    {

        public float Value;
        public float LifeTime;

        public int LastJump;

        public DateTime Start;
        public EtenalPeriodics(float values, float Life)
        {
            Start = XTime.Now;
            Value = values;
            LifeTime = Life;
        }
        public bool IsDead { get {
                // LifeTime -1 means the effect never ends; any other value is a tick count.
                if (LifeTime != -1 && LastJump >= LifeTime)
                {
                    return true;
                }
                return false;
            } }
        public float Time { get { return (float)(XTime.Now - Start).TotalSeconds; } }

        public bool TryJump(out float value)
        {
            value = 0;
            if (IsDead)
            {
                return false;
            }
            if (Time >= LastJump + 1)
            {
                value = Jump();
                return true;
            }
            return false;
        }

        public float Jump()
        {
            LastJump += 1;
            return Value;
        }
    }
}

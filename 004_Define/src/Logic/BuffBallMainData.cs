/*
 * Shared parameters that change linearly with elapsed time. Duration is clamped below by
 * MinDuration, while the level midpoint and the chance are capped by their maximums. NewData packs
 * duration, level midpoint, LevelSD and chance in that order; for example, Duration 10,
 * DurationChange -0.1 and MinDuration 4 at time 30 give a duration of 7.
 */
using System;
using System.Linq;

namespace Logic
{
    public class BuffBallMainData
    {
        public static BuffBallMainData Data;

        public float Duration;
        public float MinDuration;
        public float DurationChange;
        public int MaxCount;

        public float Level;
        public float LevelSD;
        public float MaxLevel;
        public float LevelChange;

        public float Chance;
        public float ChanceChange;
        public float MaxChance;

        public float NewDuration(float time)
        {
            return Math.Max(MinDuration, this.Duration + time * this.DurationChange);
        }

        public float NewLevelMid(float time)
        {
            return Math.Min(MaxLevel, this.Level + time * this.LevelChange);
        }

        public float NewChance(float time)
        {
            return Math.Min(MaxChance, this.Chance + time * this.ChanceChange);
        }

        public float[] NewData(float time)
        {
            return new float[] { NewDuration(time), NewLevelMid(time), this.LevelSD, this.NewChance(time) };
        }
    }
}

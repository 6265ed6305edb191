/*
 * Holds one buff ball's settings from a Data_BuffBall_Ball row: a size per level, display type,
 * time range and weighted area names.
 */
using Define;
using System.Collections.Generic;
using System.Linq;

namespace Logic
{
    public class BuffBallData
    {
        public static Dictionary<string, BuffBallData> Set;
        public static Weight<string> Weights;

        public string BallID;
        public string BuffID;
        private float[] Size;
        public BuffBallType Type;
        public Range Time;
        public Weight<string> Areas;
        public BuffBallData(Data_BuffBall_Ball data)
        {
            this.BallID = data.BallID;
            this.BuffID = data.BuffID;
            // Size is '|'-separated floats, one per level; float.Parse throws here on a bad value,
            // unlike the Areas loop below, which catches errors.
            var size = data.Size.Split('|');
            this.Size = new float[size.Length];
            for (int i = 0; i < size.Length; i++)
            {
                this.Size[i] = float.Parse(size[i]);
            }
            this.Type = Override.ToEnum<BuffBallType>(data.Display);
            this.Time = new Range(data.Time);
            this.Areas = new Weight<string>();
            var areas = data.Areas.Split('|');
            foreach (var item in areas)
            {
                // Same "name*weight" format as area move types: a missing weight means 1, and a
                // bad entry is logged and dropped.
                var ss = item.Split('*');
                try
                {
                    if (ss.Length == 1)
                        this.Areas.Add(1, ss[0]);
                    else
                        this.Areas.Add(float.Parse(ss[1]), ss[0]);
                }
                catch (System.Exception)
                {
                    UnityEngine.Debug.Log("Data_BuffBall_Ball Error: " + item);
                }
            }
        }
        public float GetSize(int level)
        {
            // Level is 1-based and clamps at the top: with sizes "1|1.5", level 1 gives 1 and
            // level 3 gives 1.5; level 0 or below indexes out of range.
            if (level > Size.Length)
                return Size.Last();
            return Size[level - 1];
        }
    }
}

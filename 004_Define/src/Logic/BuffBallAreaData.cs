/*
 * Loads buff-ball spawn areas from the "BuffBall" data into the static Dic keyed by AreaName, and
 * GetPos picks a random start point and heading inside one area. Init must run before any lookup
 * in Dic.
 */
using Define;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Logic
{
    public class BuffBallAreaData
    {
        public static Dictionary<string, BuffBallAreaData> Dic = new Dictionary<string, BuffBallAreaData>();

        /// <summary>
        /// One generator is shared by every area, so each area's results depend on calls made for
        /// other areas.
        /// </summary>
        private static Random random = new Random();
        public string AreaName;
        public BuffBallAreaType Type;
        public Vec2 Position;
        public Vec2 Size;
        public float AngleMin;
        public float AngleMax;
        public Weight<BuffBallMoveType> MoveTypes;

        private BuffBallAreaData(Define.Data_BuffBall_Area data)
        {
            this.AreaName = data.AreaName;
            this.Type = data.Type;
            this.Position = data.Position.GetV2();
            this.Size = data.Size.GetV2();
            this.AngleMin = data.AngleMin;
            this.AngleMax = data.AngleMax;
            this.MoveTypes = new Weight<BuffBallMoveType>();
            // MoveTypes text is "Type*weight" entries joined by '|'; an entry without '*' gets
            // weight 1, and an entry that fails to parse is logged and skipped.
            var movetypes = data.MoveTypes.Split('|');
            foreach (var item in movetypes)
            {
                var ss = item.Split('*');
                try
                {
                    if (ss.Length == 1)
                        this.MoveTypes.Add(1, Override.ToEnum<BuffBallMoveType>(ss[0]));
                    else
                        this.MoveTypes.Add(float.Parse(ss[1]), Override.ToEnum<BuffBallMoveType>(ss[0]));
                }
                catch (Exception)
                {
                    UnityEngine.Debug.Log("BuffBall_Area Data Error: " + item);
                }
            }
        }
        public static void Init()
        {
            Data_BuffBall_Area[] data = Data.GetJData<Define.Data_BuffBall_Area>("BuffBall", "&Area").contents.ToArray();
            for (int i = 0; i < data.Length; i++)
            {
                // Dictionary.Add throws on a duplicate AreaName, so a repeated name or a second
                // Init call fails.
                Dic.Add(data[i].AreaName, new BuffBallAreaData(data[i]));
            }
        }
        public Vec2 GetPos(out Vec2 Dir)
        {
            // The heading angle is uniform between AngleMin and AngleMax.
            Dir = Vec2.FromAngle((float)(random.NextDouble() * (AngleMax - AngleMin) + AngleMin));
            switch (this.Type)
            {
                case BuffBallAreaType.Rect:
                    // Each offset spreads half the size to either side of Position; with Size (4,
                    // 2), x lands in [-2, 2) and y in [-1, 1).
                    return Position + new Vec2(((float)random.NextDouble() - 0.5f) * Size.x, ((float)random.NextDouble() - 0.5f) * Size.y);
                case BuffBallAreaType.Circle:
                    // Size.x acts as the radius and Size.y is not used; the 360 factor gives a
                    // full turn of random direction.
                    return Position + Vec2.FromAngle((float)random.NextDouble() * 360f) * (float)random.NextDouble() * Size.x;
                default:
                    return Position;
            }
        }
    }

}

/*
 * A bouncing ball's path stored as a list of ballistic arcs; GetPos returns the position inside
 * the arc whose time span holds the query.
 */
using System.Collections.Generic;
using System.Linq;

namespace Logic
{
    public class MarblesTrail
    {
        public List<MarblesHitPoint> Trail = new List<MarblesHitPoint>();

        public MarblesTrail()
        {

        }
        public Vec2 GetPos(float time)
        {
            for (int i = 0; i < Trail.Count; i++)
            {
                // An end time of -1 marks a fixed point, returned as soon as the scan reaches it.
                if (Trail[i].endtime == -1)
                    return Trail[i].Pos;
                // The bounds are strict, so a time exactly on a boundary, 0 included, matches no
                // arc and falls through to the last point's Pos.
                if (Trail[i].starttime < time && time < Trail[i].endtime)
                {
                    return Trail[i].GetPos(time);
                }
            }
            return Trail.Last().Pos;
        }
    }

    public class MarblesHitPoint
    {
        public float starttime;
        public float endtime;
        public Vec2 Pos;
        public Vel Vel;

        public MarblesHitPoint(float s, float e, Vec2 p, Vel v)
        {
            this.starttime = s;
            this.endtime = e;
            this.Pos = p;
            this.Vel = v;
        }

        public Vec2 GetPos(float rawtime)
        {
            return this.Pos + (this.Vel ^ (rawtime - this.starttime));
        }
    }
}

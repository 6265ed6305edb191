/*
 * Base for all colliders: a position offset by Deviation, a unit direction, and static overlap
 * tests that work in a rectangle's local frame. The * operator runs Collidewith and drops the hit
 * part.
 */
using System.Linq;

namespace Logic
{
    public abstract class Collider
    {
        private Vec2 position;
        private Vec2 diraction;
        public Vec2 Deviation = new Vec2();
        public Vec2 Position
        {
            get
            {
                // The setter stores the raw value, so Deviation stays applied across every update.
                return position + Deviation;
            }
            set { position = value; }
        }
        public Vec2 Diraction
        {
            get { return diraction; }
            // The direction is normalized on every set, so the projections in ResetAxis measure
            // true distances.
            set { diraction = value.Normalized; }
        }
        public abstract bool Collidewith(Collider col, out int hitpart);
        protected static bool CirctoRect(CircularCollider cc, RectangularCollider rc)
        {
            // Moves the circle centre into the rectangle's frame and takes absolute values,
            // folding all four quadrants into one so that a single corner needs testing.
            var pos = rc.ResetAxis(cc.Position).Abs;
            // Beyond the box grown by the radius is a miss. Within the box grown along one axis
            // only is a hit. Otherwise only the distance to the corner decides.
            if (pos > new Vec2(rc.Width / 2 + cc.Radius, rc.Height / 2 + cc.Radius))
            {
                return false;
            }
            if (pos <= new Vec2(rc.Width / 2, rc.Height / 2 + cc.Radius) ||
                pos <= new Vec2(rc.Width / 2 + cc.Radius, rc.Height / 2))
                return true;
            if ((pos - new Vec2(rc.Width / 2, rc.Height / 2)).LenthPow <= cc.Radius.Pow())
                return true;
            return false;
        }

        protected static bool MCirctoCirc(MultiCircularCollider mcc, CircularCollider cc, out int hitpart)
        {
            hitpart = 0;
            // Radii are tried in array order, all around mcc's one centre, and hitpart is the
            // index of the first that reaches the circle.
            for (int i = 0; i < mcc.Radius.Length; i++)
            {
                if ((cc.Radius + mcc.Radius[i]).Pow() >= (cc.Position - mcc.Position).LenthPow)
                {
                    hitpart = i;
                    return true;
                }
            }
            return false;
        }
        protected static bool MCirctoRect(MultiCircularCollider mcc, RectangularCollider rc, out int hitpart)
        {
            var pos = rc.ResetAxis(mcc.Position).Abs;
            hitpart = 0;
            // The quick reject grows the box by the last radius.
            if (pos > new Vec2(rc.Width / 2 + mcc.Radius.Last(), rc.Height / 2 + mcc.Radius.Last()))
            {
                return false;
            }
            for (int i = 0; i < mcc.Radius.Length; i++)
            {
                if (pos <= new Vec2(rc.Width / 2, rc.Height / 2 + mcc.Radius[i]) ||
                    pos <= new Vec2(rc.Width / 2 + mcc.Radius[i], rc.Height / 2))
                {
                    hitpart = i;
                    return true;
                }
                if ((pos - new Vec2(rc.Width / 2, rc.Height / 2)).LenthPow <= mcc.Radius[i].Pow())
                {
                    hitpart = i;
                    return true;
                }
            }
            return false;
        }
        public Vec2 ResetAxis(Vec2 pos)
        {
            var temp = pos - Position;
            // x is the distance along Diraction and y the distance along its perpendicular, both
            // measured from this collider's position.
            return new Vec2(temp.Projectiveto(Diraction), temp.Projectiveto(Diraction.VerticalVec));
        }
        public void LookAt(Collider col)
        {
            Diraction = (col.Position - Position).Normalized;
        }
        public void LookAt(Vec2 v2)
        {
            Diraction = (v2 - Position).Normalized;
        }
        public static bool operator *(Collider a, Collider b)
        {
            int b1;
            return a.Collidewith(b, out b1);
        }
    }
}

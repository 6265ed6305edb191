/*
 * A collider made of several radii around one position, with the direction defaulting to (1, 0).
 */
namespace Logic
{
    public class MultiCircularCollider:Collider
    {
        public MultiCircularCollider()
        {

        }
        public MultiCircularCollider(float[] r,Vec2 pos,Vec2 dir):this()
        {
            Radius = r;
            Position = pos;
            Diraction = dir;
        }
        public MultiCircularCollider(float[] r, Vec2 pos) : this()
        {
            Radius = r;
            Position = pos;
            Diraction = new Vec2(1,0);
        }
        public float[] Radius
        {
            get; set;
        }
        /// <summary>
        /// Only circle and rectangle partners are handled, through Collider's static helpers, which
        /// also fill hitpart; any other collider gives false with hitpart 0.
        /// </summary>
        public override bool Collidewith(Collider col, out int hitpart)
        {
            hitpart = 0;
            if (col is CircularCollider)
                return Collider.MCirctoCirc(this, (CircularCollider)col, out hitpart);
            if (col is RectangularCollider)
                return Collider.MCirctoRect(this, (RectangularCollider)col, out hitpart);
            return false;
        }
    }
}

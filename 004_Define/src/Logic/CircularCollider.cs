/*
 * A circle collider whose Collidewith picks the test from the other shape's concrete type and
 * returns false for any other type.
 */
namespace Logic
{
    public class CircularCollider : Collider
    {
        public CircularCollider()
        {
        }

        public CircularCollider(float r, Vec2 pos, Vec2 dir)
        {
            Radius = r;
            Position = pos;
            Diraction = dir;
        }
        public CircularCollider(float r, Vec2 pos)
        {
            Radius = r;
            Position = pos;
            // Without a given direction, it faces (1, 0).
            Diraction = new Vec2(1, 0);
        }

        public float Radius { get; set; }
        public override bool Collidewith(Collider col, out int hitpart)
        {
            hitpart = 0;
            if (col is CircularCollider)
            {
                // Compares squares to avoid a square root. Touching counts, so radii 1 and 2 with
                // centres 3 apart give 9 ≥ 9, a hit.
                return (((CircularCollider)col).Radius + Radius).Pow() >= (col.Position - Position).LenthPow;
            }
            if (col is RectangularCollider)
            {
                return CirctoRect(this, (RectangularCollider)col);
            }
            if (col is MultiCircularCollider)
            {
                return MCirctoCirc((MultiCircularCollider)col, this, out hitpart);
            }
            return false;
        }
    }
}

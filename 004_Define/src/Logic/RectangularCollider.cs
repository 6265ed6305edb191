/*
 * An oriented rectangle given by width, height, centre and a direction for its width axis.
 * Changing a side updates the inner and outer radii. The rectangle-to-rectangle test uses those
 * radii as a quick filter before an overlap check on each rectangle's two axes. Circle and
 * multi-circle partners go to Collider's static helpers.
 */
using System;
namespace Logic
{
    public class RectangularCollider : Collider
    {
        float width;
        float height;
        public RectangularCollider()
        {

        }
        public RectangularCollider(float w, float h, Vec2 pos,Vec2 dir)
        {
            // Width is set while height is still 0, so the radii are first computed for a zero
            // height and then corrected when Height is set.
            Width = w;
            Height = h;
            Position = pos;
            Diraction = dir;
        }
        public RectangularCollider(float w, float h, Vec2 pos)
        {
            Width = w;
            Height = h;
            Position = pos;
            Diraction = new Vec2(1, 0);
        }
        public float Width
        {
            get { return width; }
            // Setting either side recomputes InRadius as half the smaller side and OutRadius as
            // half the diagonal; for 1.1 by 10 that gives 0.55 and about 5.03.
            set { width = value; InRadius = (float)Math.Min(height, width) / 2; OutRadius = (float)Math.Sqrt(height * height + width * width) / 2; }
        }
        public float Height
        {
            get { return height; }
            set { height = value; InRadius = (float)Math.Min(height, width) / 2; OutRadius = (float)Math.Sqrt(height * height + width * width) / 2; }
        }
        public float InRadius
        {
            get; private set;
        }
        public float OutRadius
        {
            get; private set;
        }
        public Vec2 X_vec
        {
            // Half the width along Diraction; Y_vec is half the height along its perpendicular.
            get { return Diraction* Width / 2; }
        }
        public Vec2 Y_vec
        {
            get { return Diraction.VerticalVec * Height / 2; }
        }
        public override bool Collidewith(Collider col, out int hitpart)
        {
            // hitpart is filled only by the multi-circle test and stays 0 otherwise.
            hitpart = 0;
            if (col is CircularCollider)
                return Collider.CirctoRect((CircularCollider)col, this);
            if (col is RectangularCollider)
                return Collidewith((RectangularCollider)col);
            if (col is MultiCircularCollider)
                return Collider.MCirctoRect((MultiCircularCollider)col, this, out hitpart);
            return false;
        }
        private bool Collidewith(RectangularCollider col)
        {
            // Bounding circles come first: centres farther apart than the summed outer radii
            // cannot touch, and centres within the summed inner radii always do. Only the band
            // between needs the axis test, which runs from both sides so all four axes are
            // checked.
            float dis = (Position - col.Position).LenthPow;
            if (dis > (OutRadius + col.OutRadius).Pow())
                return false;
            if (dis <= (InRadius + col.InRadius).Pow())
                return true;
            return CheckProjection(col) && col.CheckProjection(this);
        }

        public bool CheckProjection(RectangularCollider col)
        {
            return ProjectionOverlay(Position, X_vec, col.Position, col.X_vec, col.Y_vec) && ProjectionOverlay(Position, Y_vec, col.Position, col.X_vec, col.Y_vec);
        }

        public bool ProjectionOverlay(Vec2 ori, Vec2 oriaxis, Vec2 pro, Vec2 proX, Vec2 proY)
        {
            // The centre offset projected on this axis is compared with the other rectangle's two
            // half-extents projected on it, plus this axis's own length, which is this rectangle's
            // half-extent along it.
            float vt = Math.Abs((ori - pro).Projectiveto(oriaxis));
            float r1 = Math.Abs(proX.Projectiveto(oriaxis)) + Math.Abs(proY.Projectiveto(oriaxis));
            return vt <= r1 + oriaxis.Lenth;
        }

        public override string ToString()
        {
            return $"RectCollider: Size:({Width},{Height}),Position:{Position},Diraction:{Diraction}";
        }
    }
}

/*
 * Builds a hero's body and head rectangles from the role table, multiplying each centre's x by
 * left to mirror the side, and adds a fixed 0.2 by 0.3 hat placed off the head.
 */
using Define;
using UnityEngine;
namespace Logic
{
    public class HeroColliders
    {
        public RectangularCollider Hat;
        public RectangularCollider Head;
        public RectangularCollider Body;

        public HeroColliders(int left, HeroType type)
        {
            var role = Data.RawRole[type];
            var colliderinfo = role.Colliders;
            Body = new RectangularCollider(colliderinfo.BodySize.x, colliderinfo.BodySize.y, new Vec2(colliderinfo.BodyCenter.x * left, colliderinfo.BodyCenter.y));
            Head = new RectangularCollider(colliderinfo.HeadSize.x, colliderinfo.HeadSize.y, new Vec2(colliderinfo.HeadCenter.x * left, colliderinfo.HeadCenter.y));
            // The hat's inner side meets the head's side edge and its bottom meets the head's top;
            // a 0.4 square head at (0.5, 1.5) with left 1 puts the hat at (0.2, 1.85).
            Hat = new RectangularCollider(0.2f, 0.3f, new Vec2(Head.Position.x - left * ((0.1f + Head.Width / 2)), Head.Position.y + 0.15f + Head.Height / 2));
        }
    }
}

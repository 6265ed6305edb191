/*
 * Boss bullet that flies straight each frame and, after the base damage to a player's body or
 * head, spawns a pooled fire hit effect at the contact point.
 */
using UnityEngine;

public class BossEnemyBullet : EnemyBullet
{
    public override void OnUpdate()
    {
        // Steps bulletspeed units per second along the local right axis, scaled by frame time.
        transform.position += transform.right.normalized * attackKind.bulletspeed * Time.deltaTime;
    }

    protected override void OnCollisionBody(Collision collision, Vector3 hitPoint)
    {
        base.OnCollisionBody(collision, hitPoint);
        var effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Firemagic", "Firemagic_HeadHit",
            hitPoint, Quaternion.identity);
        effect.Play(null, 0.5f);
    }
    protected override void OnCollisionHead(Collision collision, Vector3 hitPoint)
    {
        base.OnCollisionHead(collision, hitPoint);
        var effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Firemagic", "Firemagic_HeadHit",
           hitPoint, Quaternion.identity);
        effect.Play(null, 0.5f);

    }
}

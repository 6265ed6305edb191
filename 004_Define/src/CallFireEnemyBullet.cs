/*
 * Short-lived fire bullet: Fire starts its particle system and a sound, and collisions only count
 * during the first 0.2 seconds after firing. Each hit spawns a pooled hit effect before handing
 * over to the base damage logic, and the empty bound and end handlers keep the base class from
 * marking it dead.
 */
using UnityEngine;

public class CallFireEnemyBullet : EnemyBullet
{
    private ParticleSystem p;
    /// <summary>
    /// Looks up the ParticleSystem on first access and caches it.
    /// </summary>
    public ParticleSystem particle { get{ if (p == null) { p = GetComponent<ParticleSystem>(); } return p; } }
    float fireTime;
    public override void Fire(bool isLeft, AttackKind attack = null)
    {
        base.Fire(isLeft, attack);
        fireTime = Time.time;
        particle.Play();
        SoundManager.instance.Play("enemy2_fire");
    }
    protected override bool IsCollider()
    {
        // Replaces the base one-hit flag with a time window: fired at t=10.0, a contact at 10.15
        // counts and one at 10.25 is ignored, and several contacts inside the window can all
        // count.
        return Time.time - fireTime <= 0.2f;
    }
    protected override void OnCollisionEnemy(Collision collision, EnemyBase enemy, Vector3 hitPoint)
    {
        var effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Blackman", "Blackman_Body_Hit",
            hitPoint, Quaternion.Euler(0, 0, 90));
        effect.Play(null, 1f);
        base.OnCollisionEnemy(collision, enemy, hitPoint);
    }
    protected override void OnCollisionBody(Collision collision, Vector3 hitPoint)
    {
        var effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Blackman", "Blackman_Body_Hit",
        hitPoint, Quaternion.Euler(0, 0, 90));
        effect.Play(null, 1f);
        base.OnCollisionBody(collision, hitPoint);
    }
    protected override void OnCollisionHead(Collision collision, Vector3 hitPoint)
    {
        var effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Blackman", "Blackman_Body_Hit",
        hitPoint, Quaternion.Euler(0, 0, 90));
        effect.Play(null, 1f);
        base.OnCollisionHead(collision, hitPoint);
    }
    protected override void OnCollisionTower(Collision collision, Vector3 hitPoint)
    {
        var effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Blackman", "SCE_Blackman_ForestHit",
            new Vector3(TowerManager.Instance.LeftTower.x, hitPoint.y, hitPoint.z), Quaternion.Euler(0, 0, 90));
        effect.Play(null, 1f);
        base.OnCollisionTower(collision, hitPoint);
    }

    protected override void OnTriggerBound()
    {

    }
    protected override void OnCollisionEnd(bool isCollider)
    {

    }
}

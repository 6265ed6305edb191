/*
 * Enemy that fires CricleEnemyBullets from its FirePos child at the attack interval once it has
 * moved past x = -12.5, and walks forward only while its animator is in the run state.
 */
using DG.Tweening;
using UnityEngine;

public class Enemy5 : Enemy
{
    Transform firePoint;
    AttackKind attackKind;
    float fireTime;
    protected override void OnAwake()
    {
        base.OnAwake();
        firePoint = transform.Find("FirePos");
    }

    protected override void SetCollider()
    {
        if (!collider)
        {
            collider = GetComponent<CapsuleCollider>();
            var c = collider as CapsuleCollider;
            width = c.height / 2;
            heigh = c.radius;
            colliderType = ColliderType.Rect;
            base.SetCollider();
        }
    }

    public override void OnStart(string enemy, int roundNum)
    {
        base.OnStart(enemy, roundNum);
        // Looks up the attack definition by the key in enemyObject; fireTime 0 means shooting has
        // not started yet.
        attackKind = (AttackKind)(LoadDefineFile<AttackKind>.DataDict[enemyObject.AttackKind]);
        fireTime = 0;
    }
    protected override void OnMove()
    {
        if (transform.position.x < -12.5f && fireTime == 0)
        {
            fireTime = Time.time;
        }
        if (fireTime != 0 && Time.time - fireTime > attackKind.shootinterval)
        {
            // Pushes fireTime one interval ahead, so with shootinterval 2 and a shot at t=5 the
            // next test passes only after t=9.
            fireTime = Time.time + attackKind.shootinterval;
            var bullet = EnemyManager.Instance.GenEnemyBullet("CricleEnemyBullet", firePoint.position, Quaternion.Euler(0, (normal > 0 ? 180 : 0), 0));
            bullet.Fire(normal > 0 ? true : false, attackKind);
        }
        if (animator.GetCurrentAnimatorStateInfo(0).IsName("run"))
        {
            ForwardMove();
        }
    }
    public override void Fire()
    {

    }

}

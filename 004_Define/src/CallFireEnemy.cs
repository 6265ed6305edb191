/*
 * Runs a short-lived support enemy that slides to a side edge, fires one effect bullet, waits out
 * that bullet's particle lifetime, then slides back to its spawn point and removes itself. moveID
 * holds the phase, and OnMove advances it each frame; normal picks the side. When it dies, force
 * and a strike record are awarded only if it is on the negative-x half.
 */
using UnityEngine;
using DG.Tweening;

public class CallFireEnemy : Enemy
{
    public int moveID;
    Vector3 target;
    Vector3 orgin;
    Transform firePoint;
    EnemyBullet bullet;
    float fireTime;
    float lifeTime;

    protected override void OnAwake()
    {
        base.OnAwake();
        firePoint=transform.Find("FirePoint").transform;
    }

    public override void OnStart(string enemy,int roundNum)
    {
        // The box collider and its half extents are read only on the first start, so later starts
        // keep them.
        if (collider == null)
        {
            collider = GetComponent<BoxCollider>();
            BoxCollider box = collider as BoxCollider;
            width = box.size.x / 2;
            heigh = box.size.y / 2;
            colliderType = ColliderType.Rect;
        }

        base.OnStart(enemy,roundNum);
        moveID = 0;
        orgin = transform.position;
        // The edge target is x = 11.5 on the normal side, pulled in to 10.5 when normal is
        // positive.
        target = new Vector3(11.5f*normal, transform.position.y, 0);
        if (normal>0)
        {
            target.x--;
        }
     

        isColliderWall++;
    }

    protected override void OnMove()
    {
        // In phase 0 it heads to the edge and fires on arrival; in 1 it waits out the bullet's
        // lifetime and destroys the bullet; in 2 it heads back and destroys itself; 3 does nothing
        // more.
        switch (moveID)
        {
            case 0:
                if (Vector3.Distance(transform.position, target) <= 0.1f)
                {
                    transform.position = target;
                    target = orgin;
                    moveID = 1;
                    if (normal>0)
                    {
                        bullet = EnemyManager.Instance.GenEnemyBullet("SupportFire_eff", firePoint.position, Quaternion.Euler(0, normal > 0 ? 180 : 0, 0));
                    }
                    else
                    {
                        bullet = EnemyManager.Instance.GenEnemyBullet("EnemySupportFire_eff", firePoint.position, Quaternion.Euler(0, normal > 0 ? 180 : 0, 0));
                    }
                    bullet.Fire(normal > 0 ? true : false, (AttackKind)LoadDefineFile<AttackKind>.DataDict[enemyObject.AttackKind]);
                    fireTime = Time.time;
                    // The phase 1 wait uses the particle system's start lifetime, so the bullet
                    // lasts as long as its effect.
                    lifeTime =((CallFireEnemyBullet)bullet).particle.main.startLifetimeMultiplier;
                }

                break;

            case 1:
                if (Time.time-fireTime>=lifeTime)
                {
                    bullet.Destroy();
                    moveID = 2;
                }
                break;

            case 2:
                if (Vector3.Distance(transform.position, target) <= 0.1f)
                {
                    transform.position = target;
                    Destroy();
                    moveID = 3;
                }
                break;
        }

        if (transform.position != target)
        {
            // Lerp with 2*deltaTime closes a fixed share of the remaining gap each frame, about 3%
            // at 60 fps, so the enemy never quite arrives; the 0.1 snap in each phase ends the
            // leg.
            Vector3 pos = Vector3.Lerp(transform.position, target, 2 * Time.deltaTime);
            transform.position = pos;
        }
    }

    public override void Die()
    {
        GenericityPool<Effect>.GetGameObject("BattleGround", "Enemy", "Monster_die",
              transform.position, Quaternion.identity).
            Play(null, 0.5f);
        collider.enabled = false;
        uiDisplay.gameObject.SetActive(false);
    }

    protected override void DieAndCheckout()
    {
        Die(); ;
        BombExecute();

        // Mathf.Sign gives 1 for zero, so only a strictly negative x awards force (50 without an
        // enemyObject) and the strike record.
        if (Mathf.Sign(transform.position.x) < 0)
        {
            EnemyManager.Instance.AddForceGiven(enemyObject == null ? 50 : enemyObject.ForceGivenNum); ;
            EnemyManager.Instance.AddStrikeRecord(0);
        }
        Destroy();
    }
}

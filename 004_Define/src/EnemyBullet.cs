/*
 * Base enemy bullet: Fire arms it with a side and attack data, OnUpdate is the per-frame hook, and
 * OnCollisionEnter routes a contact by tag to virtual handlers before OnCollisionEnd decides
 * whether to mark it dead. Left-side bullets only hurt displayed enemies, while right-side bullets
 * hurt players on Body or Head. Destroy, also reached from the bound trigger, only sets isDie.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class EnemyBullet : MonoBehaviour
{
    public bool isDie { get; private set; } //毁灭
    protected bool isLeft; //是否是对敌人发射子弹
    public virtual void Fire(bool isLeft, AttackKind attack = null)
    {
        // Resets the per-shot state, since Fire clears isDie and the same object can be fired
        // again.
        isDie = false;
        isCollider = true;
        this.isLeft = isLeft;
        attackKind = attack;
    }
    //毁灭
    public void Destroy()
    {
        isDie = true;
    }
    /// <summary>
    /// 当前子弹的声明周期
    /// </summary>
    public virtual void OnUpdate()
    {

    }

    protected bool isCollider; //碰撞

    protected AttackKind attackKind;

    private void OnDisable()
    {
        // Clearing attackKind means Fire must run again before any handler reads
        // attackKind.Damage.
        attackKind = null;
    }

    protected virtual bool IsCollider()
    {
        return isCollider;
    }

    #region 碰撞
    //进入碰撞体
    public void OnCollisionEnter(Collision collision)
    {
        if (!IsCollider()) return;

        // Cleared before dispatch so one bullet handles at most one contact; a left bullet hitting
        // a non-enemy tag also leaves it false and ends up destroyed.
        isCollider = false;
        Vector3 hitPoint = collision.contacts[0].point;

        var tagName = collision.collider.tag;
        if (isLeft) //左
        {
            if (tagName.Equals("Enemy"))
            {
                var enemy = collision.collider.GetEnemyByCollider();
                if (enemy != null && enemy.isDisplay)
                {
                    // With the switch closed, the enemy is told it took no damage instead of being
                    // hit.
                    if (collision.collider.ColliderIsOpenSwitch())
                        OnCollisionEnemy(collision, enemy, hitPoint);
                    else
                        enemy.NotTakeDamage();
                }
            }
        }
        else //右
        {
            switch (tagName)
            {
                case "Body":
                    OnCollisionBody(collision, hitPoint);
                    break;
                case "Head":
                    OnCollisionHead(collision, hitPoint);
                    break;
                default:
                    // Unknown tags re-arm the bullet so it keeps flying, and OnCollisionEnd then
                    // skips Destroy.
                    isCollider = true;
                    break;
            }

        }
        OnCollisionEnd(isCollider);
    }

    /// <summary>
    /// 碰到边界
    /// </summary>
    /// <param name="col"></param>
    void OnTriggerExit(Collider col)
    {
        if (col.CompareTag("Bound"))
        {
            OnTriggerBound();
        }
    }

    protected virtual void OnTriggerBound()
    {
        Destroy();
    }

    /// <summary>
    /// 碰撞了身体
    /// </summary>
    /// <param name="collision"></param>
    protected virtual void OnCollisionBody(Collision collision, Vector3 hitPoint)
    {
        for (var i = 0; i < SinglePlayerMove.players.Length; i++)
        {
            // Finds the hit player by an exact x match between the collider's parent and each
            // player; the first match takes the damage.
            if (collision.collider.transform.parent.position.x == SinglePlayerMove.players[i].transform.position.x)
            {
                SinglePlayerMove.players[i].shootBehaviour.TakeDamage(attackKind.Damage, false, false, false);
                break;
            }
        }
    }
    /// <summary>
    /// 碰撞了头
    /// </summary>
    /// <param name="collision"></param>
    protected virtual void OnCollisionHead(Collision collision, Vector3 hitPoint)
    {
        for (var i = 0; i < SinglePlayerMove.players.Length; i++)
        {
            if (collision.collider.transform.parent.position.x == SinglePlayerMove.players[i].transform.position.x)
            {
                // Same lookup as the body case, but passes different flags to TakeDamage.
                SinglePlayerMove.players[i].shootBehaviour.TakeDamage(attackKind.Damage, true, true, false);
                break;
            }
        }
    }
    /// <summary>
    /// 碰撞了热气球
    /// </summary>
    /// <param name="collision"></param>
    protected virtual void OnCollisionTower(Collision collision, Vector3 hitPoint)
    {

    }
    /// <summary>
    /// 碰撞了敌人
    /// </summary>
    /// <param name="collision"></param>
    protected virtual void OnCollisionEnemy(Collision collision, EnemyBase enemy, Vector3 hitPoint)
    {
        enemy.TakeDamage(attackKind.Damage);
    }
    /// <summary>
    /// 碰撞结束
    /// </summary>
    /// <param name="isCollider"></param>
    protected virtual void OnCollisionEnd(bool isCollider)
    {
        // Receives the field after dispatch: false means the contact was used, so the bullet is
        // marked dead.
        if (!isCollider)
        {
            Destroy();
        }
    }

    #endregion
}

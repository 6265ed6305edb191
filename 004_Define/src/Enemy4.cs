/*
 * Wall-type enemy whose death leaves its child EnemyCollider standing as a wall for DeadTime
 * seconds. Die hides the body and sets isDie only after that delay. While hp is zero, HandleEnemy
 * applies the death effect once to each enemy that enters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 墙形小怪：死亡后在原地留下一道竖直的墙（子物体EnemyCollider），持续DeadTime秒，
/// 期间进入墙内的小怪各受一次死亡效果
/// </summary>
public class Enemy4 : Enemy
{
    EnemyCollider wall;
    List<Enemy> handled = new List<Enemy>();

    protected override void OnAwake()
    {
        base.OnAwake();
        wall = GetComponentInChildren<EnemyCollider>();
    }

    public override void OnStart(string enemy, int roundNum)
    {
        base.OnStart(enemy, roundNum);
        // handled lists the enemies this wall has already hit; clearing it on each start lets a
        // pooled instance's next wall hit them again.
        handled.Clear();
    }

    protected override void BombExecute()
    {
        if (bombEffectShow != null)
        {
            bombEffectShow(enemyObject.BombShape, enemyObject.DeadKind);
        }
        wall.Init(this, enemyObject.DeadDistance * 2);
    }

    public override void Die()
    {
        collider.enabled = false;
        Hide();
        StartCoroutine(WallLast());
    }

    IEnumerator WallLast()
    {
        yield return new WaitForSeconds(enemyObject.DeadTime);
        Destroy();
    }

    //墙只在死亡后生效
    public void HandleEnemy(Enemy e)
    {
        if (currnetHp > 0 || e == this || handled.Contains(e))
        {
            return;
        }
        handled.Add(e);
        e.TakeBomb(enemyObject);
    }
}

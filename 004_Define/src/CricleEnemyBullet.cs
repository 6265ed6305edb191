/*
 * Plain bullet that moves straight along its local right axis at bulletspeed and keeps the base
 * collision behaviour.
 */
using UnityEngine;

public class CricleEnemyBullet : EnemyBullet
{
    public override void Fire(bool isLeft, AttackKind attack = null)
    {
        base.Fire(isLeft, attack);
    }
    public override void OnUpdate()
    {
        transform.position += transform.right.normalized * attackKind.bulletspeed * Time.deltaTime;
    }
}

/*
 * Receives animation events by method name and forwards each one to the Enemy component found on
 * the parent in Awake.
 */
using UnityEngine;

public class EnemyAnimationEvent : MonoBehaviour
{
    Enemy enemy;
    void Awake()
    {
        enemy = transform.parent.GetComponent<Enemy>();
    }

    void Fire()
    {
        enemy.Fire();
    }

    void BombByDie()
    {
        enemy.BombByDie();
    }

    void Die()
    {
        enemy.Destroy();
    }

    void Hide()
    {
        enemy.Hide();
    }
}

/*
 * Resizable trigger box for an Enemy4: Init sets the box's y size, and each displayed Enemy
 * entering it is passed to Enemy4.HandleEnemy.
 */
using UnityEngine;

public class EnemyCollider : MonoBehaviour
{
    Enemy4 enemy;
    BoxCollider col;
    public void Init(Enemy4 enemy, float size)
    {
        this.enemy = enemy;
        if (!col)
        {
            col = GetComponent<BoxCollider>();
        }
        col.size = new Vector3(col.size.x, size, col.size.z);
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Enemy") )
        {
            // A collider whose enemy is not an Enemy gives null and is skipped.
            var e = other.GetEnemyByCollider() as Enemy;
            if (e != null && e.isDisplay)
            {
                enemy.HandleEnemy(e);
            }
        }
    }
}

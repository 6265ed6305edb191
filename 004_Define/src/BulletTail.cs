/*
 * Passes collisions from a bullet's tail collider to its Bullet. Contacts with other bullet or
 * tail objects are ignored.
 */
using UnityEngine;

public class BulletTail : MonoBehaviour
{
    public Bullet bullet;
    protected void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "BulletTail" || col.gameObject.tag == "Bullet")
        {
            return;
        }
        Debug.Log("subbulletOnCollisionEnter");
        bullet.OnTailCollider(col);
    }
}

/*
 * Plays its particles under the given parent, lines its right axis up with a bullet's through
 * GetThisBullet, and releases itself 1.5 seconds later.
 */
using UnityEngine;

/// <summary>
/// 治疗烟雾特效
/// </summary>
public class BowmanEffect : Effect
{
    public override void Play(Transform parent)
    {
        Ps.Play();
        transform.SetParent(parent);
        Invoke("Destroy", 1.5f);
    }

    public override void GetThisBullet(Bullet bullet)
    {
        transform.right = bullet.transform.right.normalized;
    }
}

/*
 * Parry effect that turns bullets back: bullets entering its trigger are tracked, and each frame
 * any tracked bullet whose front point is within 1.2 units of the effect is reversed and dropped
 * from the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class NoviceNinjiaReflectEffect : Effect
{
    private List<NoviceBullet> bullets = new List<NoviceBullet>();
    /// <summary>
    /// Play only sets the particles to loop and parents the object; the ninja hero returns it to
    /// the pool in OnSkillExit.
    /// </summary>
    public override void Play(Transform parent)
    {
        var main = Ps.main;
        main.loop = true;
        transform.parent = parent;
    }

    void Update()
    {
        // Iterating backwards keeps RemoveAt from skipping entries.
        for (int i = bullets.Count - 1; i >= 0; i--)
        {
            if (Vector3.Distance(bullets[i].frontPoint.position, transform.position) <= 1.2f)
            {
                ReBound(bullets[i]);
                bullets.RemoveAt(i);
            }
        }
    }

    void ReBound(NoviceBullet bullet)
    {
        Vector3 transBackPos = bullet.frontPoint.position;
        // Adds 180 degrees to the yaw and negates the roll, then moves the bullet's pivot to where
        // its front point was.
        bullet.transform.eulerAngles = new Vector3(bullet.transform.eulerAngles.x,
            bullet.transform.eulerAngles.y + 180f,
            -bullet.transform.eulerAngles.z);
        bullet.transform.position = transBackPos;

        GameObject go = Pool.GetGameObject("BattleGround", HeroType.Ninjia.ToString(),
            "Ninjia_Skill_Parry_crash", transBackPos, Quaternion.identity);
        Effect effect = go.GetComponent<Effect>();
        if (effect == null)
            effect = go.AddComponent<CommonEffect>();
        effect.Play();
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Bullet") || col.CompareTag("PaperBullet"))
        {
            NoviceBullet bullet = col.GetComponent<NoviceBullet>();
            if (bullet == null)
                return;
            // Only objects tagged Bullet or PaperBullet that carry a NoviceBullet are tracked,
            // each at most once.
            if (!bullets.Contains(bullet))
                bullets.Add(bullet);
        }
    }
    void OnTriggerExit(Collider col)
    {
        NoviceBullet bullet = col.GetComponent<NoviceBullet>();
        if (bullet != null)
        {
            if (bullets.Contains(bullet))
                bullets.Remove(bullet);
        }
    }
    void OnDisable()
    {
        // Clearing on disable means a reused pooled effect starts with no bullets.
        bullets.Clear();
    }
}

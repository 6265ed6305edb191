/*
 * Parry zone that sends enemy bullets back. OnTriggerEnter collects bullets from other shooters
 * and stops them hitting heroes. Update reflects any bullet whose front point comes within 1.2
 * units of the centre. Exit and disable restore canColliderHero. A reflected bullet passes to the
 * owner, so the zone ignores it afterwards.
 */
using System.Collections.Generic;
using UnityEngine;

public class NinjiaReflectEffect : Effect
{
    ShootBehaviour ps;
    List<Bullet> bullets = new List<Bullet>();

    public override void Play(Transform parent)
    {
        transform.parent = parent;
        SoundManager.instance.Play("Ninjia_skill");
    }

    public override void GetPlayer(ShootBehaviour ps)
    {
        this.ps = ps;
    }

    private void Update()
    {
        // Iterates backwards so that RemoveAt does not skip the next bullet.
        for (int i = bullets.Count - 1; i >= 0; i--)
        {
            if (Vector3.Distance(bullets[i].frontPoint.position, transform.position) <= 1.2f)
            {
                ReBound(bullets[i]);
                bullets.RemoveAt(i);
            }
        }
    }

    void ReBound(Bullet bullet)
    {
        SoundManager.instance.Play("Ninjia_skillhit");

        Vector3 pos = bullet.frontPoint.position;

        // Adding 180 to Y and negating Z reverses the flight line. Euler (0, 0, 30) becomes (0,
        // 180, -30), which turns right from (cos30, sin30, 0) into (-cos30, -sin30, 0).
        bullet.transform.eulerAngles = new Vector3(bullet.transform.eulerAngles.x,
                bullet.transform.eulerAngles.y + 180, -bullet.transform.eulerAngles.z);

        // Puts the pivot where the front point was, so the bullet starts back from the contact
        // point.
        bullet.transform.position = pos;
        GenericityPool<Effect>.GetGameObject("BattleGround", HeroType.Ninjia.ToString(), "Ninjia_Skill_Parry_crash",
                pos, Quaternion.identity).Play(null);

        bullet.moveSpeed = bullet.transform.right.normalized;
        // Ownership passes to the parry's shooter, so OnTriggerEnter skips this bullet from now
        // on.
        bullet.shootBehaviour = ps;
        bullet.isCollider = false;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Bullet") || col.CompareTag("PaperBullet"))
        {
            Bullet bullet = col.GetComponent<Bullet>();

            if (bullet == null)
                return;

            if (bullet.shootBehaviour == ps)
            {
                return;
            }

            if (!bullets.Contains(bullet))
            {
                bullet.canColliderHero = false;
                bullets.Add(bullet);
            }
        }
    }

    void OnTriggerExit(Collider col)
    {
        Bullet bullet = col.GetComponent<Bullet>();

        if (bullet != null)
        {
            if (bullets.Contains(bullet))
            {
                bullets.Remove(bullet);
            }

            bullet.canColliderHero = true;
        }
    }

    void OnDisable()
    {
        foreach (var item in bullets)
        {
            item.canColliderHero = true;
        }

        bullets.Clear();
    }
}

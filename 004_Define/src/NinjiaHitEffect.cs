/*
 * Hit effect that plays under a parent for 1.5 seconds or a given delay, reparenting only when
 * needed, and takes its look from the ninja bullet that hit.
 */
using UnityEngine;

public class NinjiaHitEffect : Effect
{
    Renderer render;

    void Awake()
    {
        render = transform.Find("Ninjia_Bullet").GetComponent<Renderer>();
    }

    public override void Play(Transform parent)
    {
        Ps.Play();

        if (parent != null && transform.parent != parent)
        {
            transform.SetParent(parent);
        }

        Invoke("Destroy", 1.5f);
    }

    public override void Play(Transform parent, float delay)
    {
        base.Play(parent, delay);
    }

    public override void GetThisBullet(Bullet bullet)
    {
        NinjiaBullet ninjia = (NinjiaBullet)bullet;

        if (ninjia == null)
        {
            Debug.LogError("子弹不是忍者子弹");
            return;
        }

        // Copies the bullet's material onto the child Ninjia_Bullet renderer, so the hit looks
        // like the bullet.
        render.material = ninjia.material;
    }
}

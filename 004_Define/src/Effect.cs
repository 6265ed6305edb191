/*
 * Base for pooled particle effects. Ps caches the first ParticleSystem found on the object or its
 * children. The Play variants start it and may reparent. Destroy stops it, detaches the object and
 * hands it to Pool.SaveGameObject. Timed variants schedule Destroy by name through Invoke, so an
 * override of Destroy changes how every timed effect is released.
 */
using UnityEngine;

public abstract class Effect : MonoBehaviour
{
    ParticleSystem ps;

    public ParticleSystem Ps
    {
        get
        {
            if (ps == null)
                ps = GetComponentInChildren<ParticleSystem>();
            return ps;
        }
    }

    // 不 Destroy; 不带时间
    public virtual void PlayAndDontDestroy(Transform parent)
    {
        Ps.Play();

        if (parent != null && transform.parent != parent)
        {
            transform.SetParent(parent);
        }
    }   

    public virtual void Play(Transform parent, float delay)
    {
        Ps.Play();

        if (parent != null && transform.parent != parent)
        {
            transform.SetParent(parent);
        }

        Invoke("Destroy", delay);
    }

    /// <summary>
    /// A call made through an Effect reference uses this null default, whatever default a subclass
    /// declares.
    /// </summary>
    public abstract void Play(Transform parent = null);
    public virtual void GetThisBullet(Bullet bullet) { }

    public virtual void GetPlayer(ShootBehaviour pc)
    {

    }

    public virtual void SetProperty(params int[] args)
    {

    }

    public virtual void SetProperty(params float[] args)
    {

    }

    public virtual void Destroy()
    {
        Ps.Stop();
        transform.parent = null;

        Pool.SaveGameObject(gameObject);
    }
}

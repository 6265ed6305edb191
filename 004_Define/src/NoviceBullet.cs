/*
 * Moves a pooled tutorial bullet along its right axis and resolves its first hit by the collider's
 * tag. Body and head hits play a sound, spawn the firing hero's hit effect and deal damage;
 * ground, tower and bullet hits play only sound and effect. Every handled hit, and leaving the
 * Bound trigger, returns the bullet to the pool. Fire must be called on each reuse to reset the
 * hit flag and set the hero whose effects are used.
 */
using UnityEngine;

public class NoviceBullet : MonoBehaviour
{
    private NoviceHeroBase heroBase;
    public Transform frontPoint;
    private bool isCollider;

    private void Awake()
    {
        frontPoint = transform.Find("FrontPoint").transform;
    }

    /// <summary>
    /// 发射子弹
    /// </summary>
    public void Fire(NoviceHeroBase heroBase)
    {
        isCollider = false;
        this.heroBase = heroBase;
    }

    void FixedUpdate()
    {
        // 50 units per second; with a 0.02 s fixed step that is one unit per physics tick.
        transform.position += transform.right.normalized * 50 * Time.fixedDeltaTime;
    }

    /// <summary>
    /// 碰撞检测
    /// </summary>
    /// <param name="collision"></param>
    void OnCollisionEnter(Collision collision)
    {
        // Stops a second collision in the same flight from spawning another effect or dealing more
        // damage before the bullet is pooled.
        if (isCollider)
            return;
        string tag = collision.collider.tag;
        Effect effect = null;
        GameObject go = null;
        switch (tag)
        {
            case "Body":
                SoundManager.instance.Play("Revolver_bodyhit");
                go = Pool.GetGameObject("BattleGround", heroBase.hero, heroBase.bodyEffect, collision.contacts[0].point, Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y + 180, transform.eulerAngles.z));
                // Body hits look for Health anywhere above the collider and deal 10; head hits
                // below use the direct parent's Health and deal 20.
                collision.collider.transform.GetComponentInParent<Health>().TakeDamage(10, false, false, false);
                break;
            case "Head":
                SoundManager.instance.Play("Revolver_headhit");
                go = Pool.GetGameObject("BattleGround", heroBase.hero, heroBase.headEffect, collision.contacts[0].point, Quaternion.Euler(transform.eulerAngles.x, 180 - transform.eulerAngles.y, transform.eulerAngles.z));

                collision.collider.transform.parent.GetComponent<Health>().TakeDamage(20, true, true, false);
                break;
            case "Ground":
                SoundManager.instance.Play("Revolver_rockhit");
                // The ground effect is pinned to height -2.4 and z 0, and turns ±90 degrees
                // depending on which side of x = 0 the bullet is.
                go = Pool.GetGameObject("BattleGround", heroBase.hero, heroBase.hitGroundEffect, new Vector3(collision.contacts[0].point.x, -2.4f, 0), Quaternion.Euler(0, 0, 90 * Mathf.Sign(transform.position.x)));
                break;
            case "Tower":
                SoundManager.instance.Play("Revolver_rockhit");
                go = Pool.GetGameObject("BattleGround", heroBase.hero, heroBase.hitTowerEffect, collision.contacts[0].point, Quaternion.Euler(0, 0, 90 * Mathf.Sign(transform.position.x)));
                break;
            case "Bullet":
                SoundManager.instance.Play("Revolver_bullethit");
                go = Pool.GetGameObject("BattleGround", heroBase.hero, heroBase.hitBulletEffect, collision.contacts[0].point, Quaternion.identity);
                break;
            default:
                // Colliders with other tags are ignored, and the bullet keeps flying.
                return;
        }
        if (go != null)
        {
            isCollider = true;
            effect = go.GetComponent<Effect>();
            if (effect == null)
            {
                // A CommonEffect is added where the spawned object has no Effect, so Play can be
                // called on every hit effect.
                effect = go.AddComponent<CommonEffect>();
            }
            effect.Play(null, 2f);
        }
        Destroy();
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Bound"))
            Destroy();
    }

    /// <summary>
    /// 销毁子弹
    /// </summary>
    public void Destroy()
    {
        //从池中销毁
        Pool.SaveGameObject(gameObject);
    }
}

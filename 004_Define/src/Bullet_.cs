/*
 * Base bullet behaviour: each trigger contact runs BulCollision, which classifies the collider by
 * tag and name, spawns the matching hit effect and sound, and then either hides the bullet or
 * destroys it. Head or body hits and bullet crashes only deactivate the object, which RecoverBul
 * can reactivate. Ground, bound, tower and BuffBall hits destroy it and remove its id from
 * fM.bulDic and FightManager.bulInfoDic. The once flag lets a bullet resolve only one such hit
 * until it is recovered, and hitShield limits where it can hit after touching a Shield.
 */
using System.Collections.Generic;
using UnityEngine;
using Proto;

public class Bullet_ : MonoBehaviour
{
    [HideInInspector]
    public FightManager fM;
    [HideInInspector]
    public int id;
    [HideInInspector]
    public int lv;
    [HideInInspector]
    public bool left;
    [HideInInspector]
    public bool skilled;
    [HideInInspector]
    public Role role;

    public bool binded;//Bullet_是否绑定在Operator的位置
    public bool sized;//Bullet_大小会收法术影响
    public bool vertical = true;//子弹命中墙面时的方向是垂直的
    public bool ray;//子弹是光线
    public bool isMagic;
    public bool magicDestroy;
    public bool destroyByTime;//射击颗粒的销毁
    public float[] bulScale = new float[] { 1f, 1f, 1f };

    public bool remain;
    /// <summary>
    /// Reset to true on every collision; only a remain tower hit clears it, so that effect is not
    /// timed out here.
    /// </summary>
    protected bool hitDesKey = true;
    protected bool isDestroy;//命中后子弹消失
    protected bool hide;//短暂停留,等待VFX播放
    protected bool once;//子弹可能会碰到一系列的东西

    protected float duration = 1;//子弹命中特效的持续时间

    public GameObject headHit;
    public GameObject bodyHit;
    public GameObject groundHit;
    public GameObject towerHit;
    public GameObject crash;
    protected bool hitShield;
    /// <summary>
    /// Tower hits call TowerDestory with a one in odds chance; the default of 1 makes it certain.
    /// </summary>
    public int odds = 1;
    public int desType;

    public AudioClip headHitClip;
    public AudioClip bodyHitClip;
    public AudioClip groundHitClip;
    public AudioClip towerHitClip;
    public AudioClip crashClip;

    void OnTriggerEnter(Collider other)
    {
        BulCollision(other);
    }

    public virtual void BulCollision(Collider other)
    {
        Sec.Start("Hit", "1");
        //子弹不能打中部分墙
        if (hitShield)
        {
            // After a Shield contact, a left bullet ignores contacts beyond x 7 and a right bullet
            // ignores contacts beyond x -7.
            if (left)
            {
                if (transform.position.x > 7)
                {
                    return;
                }
            }
            else
            {
                if (transform.position.x < -7)
                {
                    return;
                }
            }
        }
        
        //TowerRemain如果上一击命中,子弹消失,不显示命中动画
        if (once) { return; }

        GameObject hitVFX = null;
        AudioClip hitClip = null;

        hitDesKey = true;
        if (other.tag == "Part")
        {
            // Only parts of the opposing side count: Enemy parts for PlayerBul and Player parts
            // for EnemyBul; other part contacts leave once unset.
            if ((other.transform.parent.tag == "Enemy" && tag == "PlayerBul")
                    || (other.transform.parent.tag == "Player" && tag == "EnemyBul"))
            {
                if (other.name == "Head")
                {
                    // The x offset follows the firing side: +0.07 for left bullets and -0.07 for
                    // right ones.
                    float headPit = 0.07f;
                    if (!left)
                    {
                        headPit = -headPit;
                    }
                    hitVFX = Instantiate(headHit, transform.position + new Vector3(headPit, 0, 0), transform.rotation);
                    hitClip = headHitClip;
                    once = true;

                    if (binded)
                    {
                        // Parenting the effect to the hero's head keeps it moving with the hero.
                        hitVFX.transform.SetParent(other.transform.parent.GetComponent<HeroBase>().head);
                    }
                    fM.TryHeadShootWords(left);
                    hide = true;
                }
                else if (other.name == "Body")
                {
                    float bodyPit = 0.05f;
                    if (!left)
                    {
                        bodyPit = -bodyPit;
                    }
                    hitVFX = Instantiate(bodyHit, transform.position + new Vector3(bodyPit, 0, 0), transform.rotation);
                    hitClip = bodyHitClip;
                    once = true;

                    if (binded)
                    {
                        hitVFX.transform.SetParent(other.transform);//binded情况不会出现head
                    }
                    hide = true;
                }
                else if (other.name == "Obs")
                {
                    // Obs contacts make the hit hero talk but set neither once nor hide, so the
                    // bullet keeps flying and can still hit.
                    HeroBase otherHero = other.transform.parent.GetComponent<HeroBase>();
                    if (otherHero != null)
                    {
                        otherHero.Talk(0);
                    }
                    else
                    {
                        fM.fU.errorInfo.text = "Bullet_ otherHero is null";
                        Debug.LogError("Bullet_ otherHero is null");
                    }
                }
            }
        }//命中地面
        else if (other.tag == "Ground")
        {
            hitVFX = Instantiate(groundHit, transform.position, transform.rotation);
            hitClip = groundHitClip;
            isDestroy = true;
            once = true;

            if (binded)
            {
                hitVFX.transform.SetParent(other.transform);//binded情况不会出现head
            }
            // Ground, Bound and Tower hits all call TryMockWords for the side opposite the
            // shooter.
            fM.TryMockWords(!left);
        }
        else if (other.tag == "Bound")
        {
            isDestroy = true;
            once = true;
            fM.TryMockWords(!left);
        }
        //命中塔
        else if (other.tag == "Tower")
        {
            Quaternion q;
            if (!vertical)
            {
                q = transform.rotation;
            }
            else if (left)
            {
                q = Quaternion.Euler(new Vector3(0, 0, 90));
            }
            else
            {
                q = Quaternion.Euler(new Vector3(0, 0, -90));
            }

            hitVFX = Instantiate(towerHit, transform.position, q);
            hitClip = towerHitClip;
            isDestroy = true;
            once = true;

            if (binded)
            {
                hitVFX.transform.SetParent(other.transform);//binded情况不会出现head
            }
            fM.TryMockWords(!left);
            if (remain)
            {
                // With remain set, the effect is handed to fM.player for left bullets or fM.enemy
                // otherwise instead of being destroyed after duration, and no TowerDestory roll
                // happens.
                hitDesKey = false;
                if (left)
                {
                    fM.player.TowerHit(hitVFX);
                }
                else
                {
                    fM.enemy.TowerHit(hitVFX);
                }
            }
            else
            {
                bool gjdesKey = Random.Range(0, odds) == 0;
                if (gjdesKey)
                {
                    other.GetComponent<Operator>().TowerDestory(transform.position.y, desType);
                }
            }
        }//相撞的效果

        else if ((other.tag == "EnemyBul" && base.tag == "PlayerBul")
                || (other.tag == "PlayerBul" && base.tag == "EnemyBul"))
        {
            Bullet_ otherBul = other.GetComponent<Bullet_>();
            // A magicDestroy bullet is stopped only by magic bullets; it passes through others
            // untouched.
            if (magicDestroy && !otherBul.isMagic) { return; }
            
            // The larger bullet survives, losing one level plus the smaller one's level: lv 2
            // against lv 0 becomes lv 1 with bulScale[1]; lv 2 against lv 1 becomes lv 0.
            if (sized && lv > otherBul.lv)//大碾小,射正好碾死
            {
                lv = lv - otherBul.lv - 1;
                transform.localScale = Vector3.one * bulScale[lv];
                // Returning here skips hide and once, so the surviving bullet keeps travelling.
                return;
            }
            if (crash != null)
            {
                hitVFX = Instantiate(crash, transform.position, transform.rotation);
                hitClip = crashClip;
            }

            hide = true;
            once = true;
        }
        //命中BuffBall的情况
        else if (other.tag == "BuffBall")
        {
            if (crash != null)
            {
                hitVFX = Instantiate(crash, transform.position, transform.rotation);
                hitClip = crashClip;
            }
            isDestroy = true;
            once = true;
            BuffBall_ buffBall = other.GetComponent<BuffBall_>();
            if (buffBall != null)
            {
                fM.fU.ballHitInfo.text = "Hit BuffBall id:" + buffBall.id;
                Debug.Log("Hit BuffBall id:" + buffBall.id);
                buffBall.Hide();
            }
        }
        else if (other.tag == "Shield")
        {
            hitShield = true;
            once = true;
        }

        // Effects take the bullet's scale when it differs from one, so a shrunk bullet shows a
        // smaller effect.
        if (transform.localScale != Vector3.one && hitVFX != null)
        {
            hitVFX.transform.localScale = transform.localScale;
        }
        if (hitClip != null)
        {
            AudioPlay(hitClip);
        }
        if (hitVFX != null && hitDesKey)
        {
            Destroy(hitVFX, duration);
        }

        if (hide)
        {
            HideBul();
        }
        // Both registries drop the id before the object is destroyed; TryRemove is looped until it
        // finds nothing.
        if (isDestroy)
        {
            fM.bulDic.Remove(id);
            SimpleBulletInfo otherBulletInfo;
            while (FightManager.bulInfoDic.TryRemove(id, out otherBulletInfo)) { }
            Destroy(gameObject);
        }
    }
    private void HideBul()
    {
        gameObject.SetActive(false);
    }
    public void RecoverBul()
    {
        // Clears once and hide so the bullet can resolve a new hit after reactivation.
        once = false;
        hide = false;
        gameObject.SetActive(true);
    }

    void AudioPlay(AudioClip clip)
    {
        AudioSource audioSource = Instantiate(fM.hitAudioP, transform.position, Quaternion.identity);
        audioSource.clip = clip;
        audioSource.Play();
        // Each sound gets its own source at the hit point and is destroyed once the clip length
        // has elapsed, so it outlives a destroyed bullet.
        Destroy(audioSource.gameObject, clip.length);
    }
}

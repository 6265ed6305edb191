/*
 * Slow field left by a sniper bullet. GetThisBullet records that bullet's shooter and ground flag
 * and schedules Destroy after the skill's param1 seconds. Other shooters' bullets that enter are
 * slowed and given a random angle offset, stored in the index-aligned bulletList and angleList.
 * FixedUpdate keeps turning them, and exit or Destroy restores their speed. Offline the code edits
 * speed and rotation directly; online it uses AngleSkew.
 */
using System.Collections.Generic;
using UnityEngine;

public class SniperParcloseEffect : Effect
{
    [SerializeField]
    float cut;

    SniperBullet bullet;
    ShootBehaviour ps;

    List<Bullet> bulletList = new List<Bullet>();
    List<float> angleList = new List<float>();

    public bool isGround { get; private set; }

    public BoxCollider boxCollider { get; private set; }

    private void Awake()
    {
        boxCollider = GetComponent<BoxCollider>();
    }

    public override void Play(Transform parent)
    {
        Ps.Play();
        transform.SetParent(parent);
    }

    public override void Destroy()
    {
        foreach (var item in bulletList)
        {
            if (GameController.connected)
            {
                // Bullets still inside when the field ends get the same restore as on exit.
                item.AngleSkew(0, 1f / (1 - cut));
            }
            else
            {
                item.currentSpeed /= 1 - cut;
            }
        }

        bulletList.Clear();
        angleList.Clear();

        Effect effect = GenericityPool<Effect>.GetGameObject("BattleGround", HeroType.Sniper.ToString(),
             "Skill_SniperGirl_2", transform.position, Quaternion.identity);

        // Spawns the closing effect here and lets it run for 2 seconds before it releases itself.
        effect.Play(null, 2);

        GenericityPool<Effect>.SaveGameObject(this);
    }

    public override void GetThisBullet(Bullet bullet)
    {
        this.bullet = bullet as SniperBullet;

        if (this.bullet == null)
        {
            Debug.LogError("该子弹不是狙击子弹");
            return;
        }

        isGround = this.bullet.isGround;
        ps = bullet.shootBehaviour;

        Invoke("Destroy", bullet.skill.skillInfo.param1);
    }

    public float GetOffectAngle()
    {
        // Uniform offset in [-param2, param2]. Offline it becomes degrees per second of Z
        // rotation.
        return Random.Range(-bullet.skill.skillInfo.param2, bullet.skill.skillInfo.param2);
    }

    void FixedUpdate()
    {
        for (int i = 0; i < bulletList.Count; i++)
        {
            //单机
            if (!GameController.connected)
            {
                // The bullet turns by its offset in degrees per second, then moveSpeed is
                // realigned to the new right axis so the bullet follows the turn.
                bulletList[i].transform.eulerAngles += new Vector3(0, 0, angleList[i]) * Time.fixedDeltaTime;
                bulletList[i].moveSpeed = bulletList[i].transform.right.normalized;
            }
            else
            {
                bulletList[i].AngleSkew(angleList[i] / 32, 1);
            }
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Bullet") || col.CompareTag("PaperBullet"))
        {
            Bullet bullet = col.GetComponent<Bullet>();

            if (bullet != null)
            {
                float offset = GetOffectAngle();

                // The owner's own bullets pass through unaffected.
                if (bullet.shootBehaviour != ps)
                {
                    if (!GameController.connected)
                    {
                        bullet.currentSpeed *= 1 - cut;
                    }
                    else
                    {
                        bullet.AngleSkew(offset / 32, 1 - cut);
                    }

                    angleList.Add(offset);
                    bulletList.Add(bullet);
                }
            }
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.CompareTag("Bullet") || col.CompareTag("PaperBullet"))
        {
            Bullet bullet = col.GetComponent<Bullet>();

            if (bulletList.Contains(bullet))
            {
                if (!GameController.connected)
                {
                    bullet.currentSpeed /= 1 - cut;
                }
                else
                {
                    bullet.AngleSkew(0, 1 / (1 - cut));
                }

                // The index is taken before Remove, so the matching angle is dropped and both
                // lists stay aligned.
                angleList.RemoveAt(bulletList.IndexOf(bullet));
                bulletList.Remove(bullet);
            }
        }
    }
}

/*
 * Shield effect that absorbs one incoming bullet. GetPlayer binds it to a shooter and that
 * shooter's BlackmanLightShieldSkill, and arms collision handling. OnCollisionEnter passes hits to
 * OnCollisionBullet, which skips the shooter's own bullets, reports a Shield hit to the network,
 * adds the bullet's damage to the skill, and plays a sound and a cover effect. After one absorbed
 * bullet the shield stops reacting until GetPlayer arms it again.
 */
using UnityEngine;

public class BlackmanEffect : Effect
{
    public int HurtNum;

    BlackmanLightShieldSkill skill;
    ShootBehaviour sb;

    /// <summary>
    /// False until GetPlayer has set the shooter and skill, so earlier collisions are ignored. It
    /// is cleared after one absorbed bullet.
    /// </summary>
    bool isCollider;

    public override void Play(Transform parent)
    {
        if (Ps != null)
            Ps.Play();

        transform.SetParent(parent);

        HurtNum = 0;
    }

    public override void GetPlayer(ShootBehaviour sb)
    {
        this.sb = sb;
        skill = (BlackmanLightShieldSkill)sb.heroSkill;

        if (skill == null)
        {
            Debug.LogError("BlackmanSkill是空的");
        }

        isCollider = true;
    }

    void OnCollisionEnter(Collision col)
    {
        if (!isCollider) { return; }

        Bullet bullet = null;

        // Bullet and PaperBullet hits are removed through BulletManager. Ray hits are only
        // registered, and the ray object is left in place.
        if (col.collider.CompareTag("Bullet") || col.collider.CompareTag("PaperBullet"))
        {
            bullet = OnCollisionBullet(col);

            if (bullet != null)
            {
                BulletManager.Instance.DestroyBullet(bullet);
            }
        }
        else if (col.collider.CompareTag("Ray"))
        {
            bullet = OnCollisionBullet(col);
        }

        if (bullet != null) { isCollider = false; }
    }

    /// <summary> 子弹碰撞检测，返回碰撞到的子弹 </summary>
    Bullet OnCollisionBullet(Collision col)
    {
        // The cover effect faces 0 degrees around Y when the shooter is on the left and 180
        // otherwise.
        float angle = sb.operation.isLeft ? 0 : 180;

        Bullet bullet = col.collider.GetComponent<Bullet>();

        if (bullet.shootBehaviour == sb)
        {
            return null;
        }

        if (bullet != null)
        {
            Net_out.Hit(bullet.bulletID, HitBody.Shield, sb.operation.ServerLeft, bullet.ServerLeft,
                    0);

            skill.AddDamage(bullet.bodyDamage);

            SoundManager.instance.Play("Blackman_skillhit");

            GenericityPool<Effect>.GetGameObject("BattleGround", HeroType.Blackman.ToString(), "Cover_change",
                sb.skillPos.position, Quaternion.Euler(0, angle, 0)).Play(sb.skillPos,1);

            return bullet;
        }
        else
        {
            Debug.LogError("bullet是空的");
        }

        return null;
    }
}

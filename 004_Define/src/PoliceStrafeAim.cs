/*
 * Drives a strafe once Begin is called. Each frame the aim sweeps back and forth and is redrawn,
 * and every interval seconds one bullet is fired until the skill's count or a limited magazine
 * runs out. End stops the strafe, restores the idle state and tells PoliceStrafeSkill, which holds
 * the shot count.
 */
using UnityEngine;

/// <summary>
/// 军警扫射：扫射期间瞄准在上下限之间来回扫动，每隔一段时间射出一发（消耗弹夹），打完或弹夹空了结束
/// </summary>
public class PoliceStrafeAim : MonoBehaviour
{
    ShootBehaviour sb;
    PoliceStrafeSkill skill;
    bool isStrafe;
    float interval;
    float timer;
    float sweep = 1;

    public void Init(ShootBehaviour sb, PoliceStrafeSkill skill)
    {
        this.sb = sb;
        this.skill = skill;
    }

    public void Begin(float interval)
    {
        this.interval = interval;
        // 第一发立即射出
        timer = interval;
        isStrafe = true;
    }

    private void Update()
    {
        if (!isStrafe)
        {
            return;
        }
        // The aim moves aimSpeed units per second, and its direction flips once it reaches
        // MaxAimValue or MinAimValue.
        sb.aimValue += sweep * sb.aimSpeed * Time.deltaTime;
        if (sb.aimValue >= sb.playerProperty.MaxAimValue || sb.aimValue <= sb.playerProperty.MinAimValue)
        {
            sweep = -sweep;
        }
        sb.Aim();

        timer += Time.deltaTime;
        if (timer < interval)
        {
            return;
        }
        // The timer is reset to zero, so the next interval is measured from this frame.
        timer = 0;
        // A bulletCapacity of 0 or less skips this check, so the strafe then ends only on the
        // skill's own count.
        if (sb.bulletCapacity > 0 && sb.currentBulletNum <= 0)
        {
            End(true);
            return;
        }
        sb.SetBulletNum();
        sb.FireAngle = sb.GetFireAngle(sb.aimValue);
        sb.FirePoint = sb.firePoint.position;
        SoundManager.instance.Play(sb.bulletSkin.FireSound);
        sb.CreateBullet();
        skill.currentBulletNum--;
        if (skill.currentBulletNum <= 0)
        {
            End(true);
        }
    }

    /// <summary>
    /// finished 为真表示扫射正常结束（打完或弹夹空），此时弹夹空了就换弹；为假表示被打断，直接切回普通射击
    /// </summary>
    public void End(bool finished)
    {
        if (!isStrafe)
        {
            return;
        }
        isStrafe = false;
        sb.aimLine.SetActive(false);
        sb.animator.SetBool("Collimation", false);
        sb.moveBehaviour.StateChange(PlayerState.Idle);
        skill.End();
        if (finished && sb.bulletCapacity > 0 && sb.currentBulletNum <= 0)
        {
            sb.PrepareReload();
        }
        else
        {
            sb.animator.SetTrigger("Idle");
        }
    }
}

/*
 * Hero skill that starts a PoliceStrafeAim on the same object when clicked and ends it when
 * broken, reset or finished. The aim component fires the bullets and decrements currentBulletNum
 * here.
 */
using UnityEngine;

/// <summary>
/// 扫射：释放后连续射出 param1 发子弹，每 param2 秒一发，瞄准由 PoliceStrafeAim 上下扫动
/// </summary>
public class PoliceStrafeSkill : HeroSkill
{
    public int currentBulletNum;    //本次扫射剩余的子弹
    public int _currentBulletNum;   //本次扫射的子弹总数
    PoliceStrafeAim strafeAim;

    public PoliceStrafeSkill(ShootBehaviour sb, string skillname) : base(sb, skillname)
    {
        // 换弹、眩晕会打断扫射
        continuousCasting = true;
        sound = "Police_skill";
        isTrigger = 0;
        // An existing PoliceStrafeAim is reused, so creating the skill again does not add a second
        // one.
        strafeAim = sb.GetComponent<PoliceStrafeAim>();
        if (strafeAim == null)
        {
            strafeAim = sb.gameObject.AddComponent<PoliceStrafeAim>();
        }
        strafeAim.Init(sb, this);
    }

    public override void OnButtonClick()
    {
        base.OnButtonClick();
        isTrigger = SkillState.Open;
        // param1 is truncated to an int, so 5.9 gives five shots.
        _currentBulletNum = currentBulletNum = (int)skillInfo.param1;
        strafeAim.Begin(skillInfo.param2);
    }

    public override void ApplySkill()
    {
        if (isTrigger == 0) return;
    }

    /// <summary>
    /// 扫射结束（PoliceStrafeAim.End 调用）
    /// </summary>
    public void End()
    {
        currentBulletNum = 0;
        isTrigger = 0;
        DestroyEffect();
    }

    public override void GetBullet(Bullet bullet)
    {
    }

    public override bool IsTriggerSkill()
    {
        // The skill can be cast only when it is not already open, not hit, not reloading, and has
        // at least consume move energy.
        return isTrigger == 0 && !shootBehaviour.isHit && !shootBehaviour.isReload && !(moveBehaviour.currentMoveEnergy < consume);
    }

    public override void Reset()
    {
        BreakSkill();
    }

    public override void BreakSkill()
    {
        if (isTrigger == 0) return;
        strafeAim.End(false);
    }
}

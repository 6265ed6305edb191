/*
 * Carries the split-shot skill from button press to shot to split: OnButtonClick arms it,
 * GetBullet stores the fired bullet, and ApplySkill asks that bullet to split once isTrigger
 * reaches 1.
 */
using UnityEngine;

/// <summary>
/// 分裂弹：释放后的下一发炮弹越过中线时分裂成三发，上下两发偏转 param1 度。
/// isTrigger：2 空闲，0 已释放等待开火，1 炮弹飞行中（由 BazookaBullet 置为1，分裂或落地后置为2）
/// </summary>
public class BazookaSplitSkill : HeroSkill
{
    BazookaBullet bazookaBullet;

    public BazookaSplitSkill(ShootBehaviour sb, string skillname) : base(sb, skillname)
    {
        continuousCasting = false;
        sound = "Bazooka_skill";
        isTrigger = SkillState.Shoot;
    }

    public override void OnButtonClick()
    {
        base.OnButtonClick();
        bazookaBullet = null;
        isTrigger = 0;
    }

    public override void ApplySkill()
    {
        // Does nothing until a bullet is stored and isTrigger is 1; while isTrigger is 0, the shot
        // has not been fired yet, so there is nothing to split.
        if (isTrigger != 1 || bazookaBullet == null) return;
        bazookaBullet.Split();
    }

    public override void GetBullet(Bullet bullet)
    {
        // The cast throws if the bullet passed in is not a BazookaBullet.
        bazookaBullet = (BazookaBullet)bullet;
    }

    public override bool IsTriggerSkill()
    {
        return isTrigger == SkillState.Shoot && !shootBehaviour.isHit && !(moveBehaviour.currentMoveEnergy < consume);
    }

    public override void Reset()
    {
        bazookaBullet = null;
        isTrigger = SkillState.Shoot;
    }

    public override void BreakSkill()
    {
        if (isTrigger == SkillState.Shoot) return;
        // 还没开火时取消，关掉释放特效
        if (isTrigger == 0)
        {
            DestroyEffect();
        }
        bazookaBullet = null;
        isTrigger = SkillState.Shoot;
    }
}

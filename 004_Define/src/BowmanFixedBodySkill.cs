/*
 * Turns the Bowman's next arrow into a fixed-body arrow. Clicking the skill opens it and flags the
 * character. GetBullet then marks the first arrow fired while the skill is open and ends the skill
 * at once, so only that one arrow is affected.
 */
using UnityEngine;

/// <summary>
/// 定身箭：释放后下一次瞄准直接满蓄力，射出的箭命中后让对手 fixedBodyTime（param1）秒内不能移动、射击和换人
/// </summary>
public class BowmanFixedBodySkill : HeroSkill
{
    public float fixedBodyTime;

    BowmanCharacter character { get { return (BowmanCharacter)shootBehaviour.heroCharacter; } }

    public BowmanFixedBodySkill(ShootBehaviour sb, string skillname) : base(sb, skillname)
    {
        continuousCasting = false;
        sound = "Bowman_skill";
        isTrigger = 0;
        fixedBodyTime = skillInfo.param1;
    }

    public override void OnButtonClick()
    {
        base.OnButtonClick();
        isTrigger = SkillState.Open;
        character.isTriggerSkill = true;
    }

    public override void ApplySkill()
    {
        if (isTrigger == 0) return;
    }

    /// <summary>
    /// BowmanBullet.Fire 每一箭都会调用；只有技能打开时才把这一箭变成定身箭
    /// </summary>
    public override void GetBullet(Bullet bullet)
    {
        // Arrows fired while the skill is not open pass through unchanged; ending right after
        // marking keeps the effect to a single arrow.
        if (isTrigger != SkillState.Open) return;
        ((BowmanBullet)bullet).isFiexdBody = true;
        End();
    }

    public override bool IsTriggerSkill()
    {
        // Castable only from state 0, while not being hit, and with movement energy at least equal
        // to consume.
        return isTrigger == 0 && !shootBehaviour.isHit && !(moveBehaviour.currentMoveEnergy < consume);
    }

    public override void Reset()
    {
        isTrigger = 0;
        character.isTriggerSkill = false;
        character.skillEffectShow = false;
    }

    public override void BreakSkill()
    {
        if (isTrigger == 0) return;
        End();
    }

    void End()
    {
        character.isTriggerSkill = false;
        character.skillEffectShow = false;
        isTrigger = 0;
        DestroyEffect();
    }
}

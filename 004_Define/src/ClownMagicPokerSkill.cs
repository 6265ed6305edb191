/*
 * Applies the skill to the next card. Clicking clears the tracked card and arms the skill, and
 * GetBullet enlarges that card and scales its damage. ApplySkill then polls until the card is gone
 * or inactive and returns to the resting SkillState.Shoot state.
 */
using UnityEngine;

/// <summary>
/// 魔术扑克：释放后的下一张牌放大 param1 倍，伤害乘以 param2。
/// isTrigger：2 空闲，0 已释放等待开火，1 技能牌飞行中（由 ClownBullet 置为1），牌回收后回到2
/// </summary>
public class ClownMagicPokerSkill : HeroSkill
{
    ClownBullet clownBullet;

    public ClownMagicPokerSkill(ShootBehaviour sb, string skillname) : base(sb, skillname)
    {
        continuousCasting = false;
        sound = "Clown_skill";
        isTrigger = SkillState.Shoot;
    }

    public override void OnButtonClick()
    {
        base.OnButtonClick();
        clownBullet = null;
        isTrigger = 0;
    }

    public override void ApplySkill()
    {
        if (isTrigger != 1) return;
        // 技能牌已回收（击中或出界），技能结束
        if (clownBullet == null || !clownBullet.gameObject.activeSelf)
        {
            clownBullet = null;
            isTrigger = SkillState.Shoot;
        }
    }

    public override void GetBullet(Bullet bullet)
    {
        clownBullet = (ClownBullet)bullet;
        // ClownBullet.Fire 每次开火都把缩放重置为1，所以放大只作用于这一张牌
        clownBullet.transform.localScale = Vector3.one * skillInfo.param1;
        // Damage is truncated to int, so 45 with param2 1.5 becomes 67.
        clownBullet.bodyDamage = (int)(clownBullet.bodyDamage * skillInfo.param2);
        clownBullet.headDamage = (int)(clownBullet.headDamage * skillInfo.param2);
    }

    public override bool IsTriggerSkill()
    {
        return isTrigger == SkillState.Shoot && !shootBehaviour.isHit && !(moveBehaviour.currentMoveEnergy < consume);
    }

    public override void Reset()
    {
        clownBullet = null;
        isTrigger = SkillState.Shoot;
    }

    public override void BreakSkill()
    {
        // Only the armed-but-not-fired case still owns the skill effect, so only it destroys the
        // effect; a card already in flight keeps its enlarged scale.
        if (isTrigger == SkillState.Shoot) return;
        if (isTrigger == 0)
        {
            DestroyEffect();
        }
        clownBullet = null;
        isTrigger = SkillState.Shoot;
    }
}

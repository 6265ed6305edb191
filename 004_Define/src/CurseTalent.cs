/*
 * Hit-type talent that always reports itself triggerable. ExecuteTalent multiplies the shooter's
 * pending damage by buffValue, and ExecuteTalentAgain adds the damage at that moment to a running
 * extraDamage total.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 诅咒卡牌相关天赋
/// </summary>
public class CurseTalent : TalentBase
{
    /// <summary>
    /// 增伤持续时间
    /// </summary>
    float buffTime;
    /// <summary>
    /// 增伤系数
    /// </summary>
    float buffValue;
    /// <summary>
    /// 额外增加的伤害
    /// </summary>
    float extraDamage;
    /// <summary>
    /// 伤害计算系数
    /// </summary>
    float extraRate;
    /// <summary>
    /// 特效
    /// </summary>
    Effect effect;

    public CurseTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Hit;
        buffTime = float.Parse(talent.param2);
        buffValue = float.Parse(talent.param3);
        // param3 is used as a plain multiplier, so 1.5 raises damage by half. param2 and param4
        // are only stored in buffTime and extraRate.
        extraRate = float.Parse(talent.param4);
    }

    public override bool CanNotUseTalent()
    {
        return true;
    }

    public override void ExecuteTalent()
    {
        shootBehaviour.damage *= buffValue;
    }

    public override void ExecuteTalentAgain()
    {
        // extraDamage only grows; nothing in this class resets it.
        extraDamage += shootBehaviour.damage;
    }

    public void Execute()
    {

    }
}

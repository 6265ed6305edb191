/*
 * Hit-type talent that multiplies the pending hit damage on its ShootBehaviour by a reduction
 * factor, and reports itself triggerable only while isTrigger is set.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 巴祖卡技能相关的天赋
/// </summary>
public class BazookaSkillTalent : TalentBase
{
    /// <summary>
    /// 判断是否触发
    /// </summary>
    public bool isTrigger;
    /// <summary>
    /// 伤害减少值
    /// </summary>
    private float reduce;
    public BazookaSkillTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Hit;
        // param2 is a percentage: 30 gives reduce = 1 - 0.3 = 0.7, so ExecuteTalent cuts damage by
        // 30%.
        reduce = 1 - float.Parse(talent.param2) / 100;
    }

    public override bool CanNotUseTalent()
    {
        return isTrigger;
    }

    public override void ExecuteTalent()
    {
        shootBehaviour.damage *= reduce;
    }

}

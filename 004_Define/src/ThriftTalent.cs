/*
 * Skill-type talent, gated by the base rate roll, that lowers heroSkill.consume by param2 on each
 * execution; nothing here restores it.
 */
using UnityEngine;
/// <summary>
/// 节俭天赋
/// </summary>
public class ThriftTalent : TalentBase
{
    /// <summary>
    /// 加成销毁系数
    /// </summary>
    private int consume;
    public ThriftTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Skill;
        consume = int.Parse(talent.param2);
    }

    public override void ExecuteTalent()
    {
        shootBehaviour.heroSkill.consume -= consume;
    }
}

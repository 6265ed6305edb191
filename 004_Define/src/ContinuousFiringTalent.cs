/*
 * Fire-type talent whose two trigger checks both return true. Its ExecuteTalent changes nothing,
 * so it has no effect of its own.
 */
using UnityEngine;

/// <summary>
/// 连续射击天赋
/// </summary>
public class ContinuousFiringTalent : TalentBase
{

    public ContinuousFiringTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Fire;
    }

    public override bool CanNotUseTalent()
    {
        return true;
    }

    public override bool CanNotUseTalent(string tag, float damage, Bullet bullet)
    {
        return true;
    }

    public override void ExecuteTalent()
    {

    }
}

/*
 * Bullet-type talent that, on a head hit against a present opponent, multiplies that opponent's
 * hitSpeed. Clear divides the same factor back out.
 */
using UnityEngine;

/// <summary>
/// 钢铁侠界面天赋
/// </summary>
public class HardHeroSkinTalent : TalentBase
{
    /// <summary>
    /// 受击速度系数
    /// </summary>
    private float hardTime;
    /// <summary>
    /// 被击中的SB
    /// </summary>
    private ShootBehaviour SB;
    public HardHeroSkinTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Bullet;
        // param2 20 gives a factor of 1.2.
        hardTime = 1 + float.Parse(talent.param2) / 100;
    }

    public override bool CanNotUseTalent(string tag, float damage, Bullet bullet)
    {
        // The opponent is cached here, and Clear undoes the change on that same instance. Check,
        // ExecuteTalent and Clear must therefore run as a set, with no other hit in between.
        SB = bullet.GetOpponentShootBehaviour();
        return tag == "Head" && SB != null;
    }

    public override void ExecuteTalent()
    {
        SB.extraAttributes.hitSpeed *= hardTime;
    }

    public override void Clear()
    {
        SB.extraAttributes.hitSpeed /= hardTime;
    }
}

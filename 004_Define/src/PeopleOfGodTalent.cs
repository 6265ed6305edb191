/*
 * Hit-type talent that sets the pending damage to zero when the hit lands within param2 seconds of
 * the last hero change.
 */
using UnityEngine;

/// <summary>
/// 上帝之子
/// 
/// 触发时机：被敌对玩家造成了伤害且扣除了血量
/// 
/// 天赋作用：受到伤害减免
/// 
/// 优先级：低
/// </summary>
public class PeopleOfGodTalent : TalentBase
{
    /// <summary>
    /// 免伤持续时间
    /// </summary>
    private float time;
    public PeopleOfGodTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Hit;
        time = float.Parse(talent.param2);
    }

    public override bool CanNotUseTalent()
    {
        // With param2 3 and a change at 20.0 s, hits up to 23.0 s deal no damage.
        return Time.time - shootBehaviour.changeHeroTime <= time;
    }

    public override void ExecuteTalent()
    {
        shootBehaviour.damage = 0;
    }
}

/*
 * Fire-type talent that scales extraAttributes.mulDamage by a factor growing linearly with health
 * lost.
 */
using UnityEngine;
/// <summary>
/// 热血被动天赋
/// </summary>
public class HotheadTalent : TalentBase
{
    private float value;
    private float damageRate;
    public HotheadTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Fire;
        damageRate = float.Parse(talent.param2) / 100 / shootBehaviour.hp;
        value = 1;
    }

    public override bool CanNotUseTalent()
    {
        return true;
    }

    public override void ExecuteTalent()
    {
        // The previous factor is removed first so factors don't stack. param2 50 with hp 100 and
        // 40 hp lost gives 1 + 0.005 * 40 = 1.2.
        shootBehaviour.extraAttributes.mulDamage /= value;
        value = 1 + damageRate * (shootBehaviour.hp - shootBehaviour.currnetHp);
        shootBehaviour.extraAttributes.mulDamage *= value;
    }
}

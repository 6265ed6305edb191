/*
 * Reload-type talent that scales extraAttributes.reloadSpeed by a factor that grows linearly with
 * health lost.
 */
using UnityEngine;
/// <summary>
/// 肾上腺素天赋，损失的血量越多换弹越快
/// </summary>
public class EpinephrineTalent : TalentBase
{
    /// <summary>
    /// 换弹时间
    /// </summary>
    float reloadSpeed;
    /// <summary>
    /// 加成百分比
    /// </summary>
    float ratio;
    public EpinephrineTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Reload;
        // hp is read once here: param2 50 with hp 100 gives 0.005 per lost point.
        ratio = float.Parse(talent.param2) / 100 / shootBehaviour.hp;
        reloadSpeed = 1;
    }

    public override bool CanNotUseTalent()
    {
        return true;
    }

    public override void ExecuteTalent()
    {
        // Divides out the previous factor before applying the new one, so factors don't stack.
        // Losing 40 of 100 hp gives 1.2.
        shootBehaviour.extraAttributes.reloadSpeed /= reloadSpeed;
        reloadSpeed = 1 + ratio * (shootBehaviour.hp - shootBehaviour.currnetHp);
        shootBehaviour.extraAttributes.reloadSpeed *= reloadSpeed;
    }
}

/*
 * Initialize-type talent that raises magazine capacity by param3 and multiplies reload speed by 1
 * + param2/100, only for shooters whose capacity is already above zero.
 */
using UnityEngine;

/// <summary>
/// 创新者天赋
/// </summary>
public class RefitTalent : TalentBase
{
    /// <summary>
    /// 换弹时间加成
    /// </summary>
    private float reloadSpeed;
    /// <summary>
    /// 子弹容量加成
    /// </summary>
    private int bulletCapacity;
    public RefitTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Initialize;
        reloadSpeed = float.Parse(talent.param2) / 100;
        bulletCapacity = int.Parse(talent.param3);
    }

    public override bool CanNotUseTalent()
    {
        return true;
    }

    public override void ExecuteTalent()
    {
        if (shootBehaviour.bulletCapacity > 0) //检测武器是否为近战武器
        {
            shootBehaviour.bulletCapacity += bulletCapacity;
            // param2 20 multiplies reload speed by 1.2, and each call applies it again.
            shootBehaviour.extraAttributes.reloadSpeed *= 1 + reloadSpeed;
        }
    }
}

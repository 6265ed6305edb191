/*
 * Hit-type talent that, on a head hit while the mover has at least param2 energy, spends that
 * energy, clears the mover's canNotHit and scales the pending damage. Clear sets canNotHit back to
 * true in every case.
 */
using UnityEngine;
/// <summary>
/// 钢铁意志相关天赋
/// </summary>
public class StrongWillTalent : TalentBase
{
    /// <summary>
    /// 消耗动能
    /// </summary>
    private int energy;
    /// <summary>
    /// 减伤系数
    /// </summary>
    private float damageReduction;
    public StrongWillTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Hit;
        energy = int.Parse(talent.param2);
        // param3 40 gives 0.6, so a 100-damage head hit becomes 60.
        damageReduction = 1 - float.Parse(talent.param3) / 100;
    }

    public override bool CanNotUseTalent()
    {
        return shootBehaviour.moveBehaviour.currentMoveEnergy >= energy && shootBehaviour.isHead;
    }

    public override void ExecuteTalent()
    {
        shootBehaviour.moveBehaviour.canNotHit = false;
        shootBehaviour.moveBehaviour.ConsumeEnergy(energy);
        shootBehaviour.damage *= damageReduction;
    }

    public override void Clear()
    {
        shootBehaviour.moveBehaviour.canNotHit = true;
    }

}

/*
 * Hit-type talent that clears the shooter's canNotHit flag when it is set and remembers doing so.
 * Clear restores the flag only in that case.
 */
using UnityEngine;
/// <summary>
/// 神经系统相关天赋
/// </summary>
public class NerveTalent : TalentBase
{
    private bool isExecute;
    public NerveTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Hit;
    }

    public override void ExecuteTalent()
    {
        if (!shootBehaviour.canNotHit)
        {
            return;
        }
        isExecute = true;
        shootBehaviour.canNotHit = false;
    }

    public override void Clear()
    {
        // The flag is restored only when this talent cleared it, so a value set elsewhere is left
        // alone.
        if (isExecute)
        {
            shootBehaviour.canNotHit = true;
            isExecute = false;
        }
    }


}

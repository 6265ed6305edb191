/*
 * Initialize-type talent that always triggers and widens the aim line by adding param2, read as an
 * integer, to its local x scale; every ExecuteTalent call adds it again.
 */
using UnityEngine;
/// <summary>
/// 游侠被动天赋
/// </summary>
public class HawkeyeTalent : TalentBase
{
    public HawkeyeTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Initialize;
    }

    public override bool CanNotUseTalent()
    {
        return true;
    }

    public override void ExecuteTalent()
    {
        shootBehaviour.aimLine.transform.localScale += new Vector3((float)int.Parse(talent.param2), 0, 0);
    }
}

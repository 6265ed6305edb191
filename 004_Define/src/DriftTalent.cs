/*
 * Fire-type talent that adds a flat damage bonus while the mover has stopped within the last
 * param2 seconds. Every trigger check first removes the bonus granted last time, then
 * ExecuteTalent adds it back once.
 */
using UnityEngine;
/// <summary>
/// 漂移天赋
/// </summary>
public class DriftTalent : TalentBase
{
    /// <summary>
    /// 静止时间
    /// </summary>
    private float time;
    /// <summary>
    /// 天赋触发伤害
    /// </summary>
    private int damage;
    /// <summary>
    /// 是否已经执行天赋
    /// </summary>
    private bool isExecute;
    public DriftTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Fire;
        time = float.Parse(talent.param2);
        damage = int.Parse(talent.param3);
        isExecute = false;
    }

    public override bool CanNotUseTalent()
    {
        // Undoing the earlier grant before re-checking keeps at most one copy of the bonus in
        // addDamage.
        if(isExecute)
        {
            isExecute = false;
            shootBehaviour.extraAttributes.addDamage -= damage;
        }
        // With param2 = 2 and a stop at 10.0 s, a check at 11.5 s gives 1.5 <= 2, so true; at 12.5
        // s it gives false.
        return Time.time - shootBehaviour.moveBehaviour.moveStopTime <= time;
    }

    public override void ExecuteTalent()
    {
        if (!isExecute)
        {
            isExecute = true;
            shootBehaviour.extraAttributes.addDamage += damage;
        }
    }
}

/*
 * Move-type talent that boosts damage when movement energy runs out. It adds itself to the mover's
 * talentList, triggers only at zero energy while enabled and active, and then runs a coroutine
 * that removes the boost after param3 seconds and re-enables the talent param4 seconds after
 * triggering.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 背水一战相关天赋
/// </summary>
public class LastResortTalent : TalentBase
{
    /// <summary>
    /// 是否生效
    /// </summary>
    private bool enable;
    /// <summary>
    /// 增伤系数
    /// </summary>
    private float damageRate;
    /// <summary>
    /// 技能持续时间
    /// </summary>
    private int enableTime;
    /// <summary>
    /// 冷却时间
    /// </summary>
    private int cd;
    public LastResortTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Move;
        damageRate = 1 + float.Parse(talent.param2) / 100;
        enableTime = int.Parse(talent.param3);
        cd = int.Parse(talent.param4);
        shootBehaviour.moveBehaviour.talentList.Add(this);
        enable = true;
    }

    public override bool CanNotUseTalent()
    {
        return shootBehaviour.moveBehaviour.currentMoveEnergy == 0 && enable && shootBehaviour.gameObject.activeSelf;
    }

    public override void ExecuteTalent()
    {
        shootBehaviour.extraAttributes.mulDamage *= damageRate;
        // TalentBase is not a component, so the timer runs on the CoroutineManager singleton.
        Singleton<CoroutineManager>.Instance.StartCoroutine(Timing());
    }

    private IEnumerator Timing()
    {
        // Disabling right away blocks a second trigger while the boost is active.
        enable = false;
        yield return new WaitForSeconds(enableTime);
        shootBehaviour.extraAttributes.mulDamage /= damageRate;
        // The cooldown counts from the trigger: param3 5 and param4 15 give a 5 s boost, and the
        // talent can trigger again 15 s after the first trigger.
        yield return new WaitForSeconds(cd - enableTime);
        enable = true;
    }
}

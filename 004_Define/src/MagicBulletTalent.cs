/*
 * Bullet-type talent, gated by the base rate roll, that removes param2 rounds from the opposing
 * shooter and dazes it for param3 seconds. After the daze, an opponent left empty and not
 * reloading is made to start a reload.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 魔力子弹相关天赋
/// </summary>
public class MagicBulletTalent : TalentBase
{
    private MoveBehaviour Opponent;
    /// <summary>
    /// 减少子弹的数量
    /// </summary>
    private int consume;
    /// <summary>
    /// 禁止射击的时间
    /// </summary>
    private int forbid;
    public MagicBulletTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Bullet;
        consume = int.Parse(talent.param2);
        forbid = int.Parse(talent.param3);
    }

    public override void ExecuteTalent()
    {
        Opponent = shootBehaviour.operation.isLeft ? GameController.Instance.rightPlayer : GameController.Instance.leftPlayer;
        // Rounds are removed only when enough remain. With 2 left and consume 3 nothing is taken,
        // but the daze still applies.
        if (Opponent.shootBehaviour.currentBulletNum >= consume)
        {
            Opponent.shootBehaviour.currentBulletNum -= consume;
        }

        Singleton<CoroutineManager>.Instance.StartCoroutine(ForbidOperation(Opponent.shootBehaviour, forbid));
    }

    private IEnumerator ForbidOperation(ShootBehaviour sb, float time)
    {
        // Waits on InDaze. The reload check runs only after the daze, so an opponent emptied by
        // this talent starts reloading then.
        yield return sb.InDaze(sb, time, true);
        if (sb.currentBulletNum == 0 && !sb.isReload)
        {
            sb.PrepareReload();
        }
    }
}

/*
 * When a bullet is fired, clears the opposing player's canNotAimLineShow flag. The opponent is
 * looked up on first use and cached in mb.
 */
using UnityEngine;
using DG.Tweening;
/// <summary>
/// 盲射天赋，发射子弹瞬间开启对方射击瞄准线轨迹显示
/// </summary>
public class BlindTalent : TalentBase
{
    /// <summary>
    /// 对方基类
    /// </summary>
    MoveBehaviour mb;

    public BlindTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Bullet;
    }

    public override void ExecuteTalent()
    {
        if(mb == null)
        {
            // A left-side shooter's opponent is rightPlayer, and the reverse.
            mb = shootBehaviour.operation.isLeft ? GameController.Instance.rightPlayer : GameController.Instance.leftPlayer;
        }
        mb.canNotAimLineShow = false;
    }
}

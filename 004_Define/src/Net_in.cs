/*
 * Static handlers for incoming battle messages, mostly copying message data into FightManager or
 * Static.Battle fields for other code to read. Bullet keeps FightManager's bullet tables in step
 * with the message, merging known bullets, adding new ones and removing ids outside a 32-id
 * window. RoundEnd and ReStart guard round bookkeeping against repeated or out-of-range input.
 * Several handlers have empty bodies, and several log to the Unity console.
 */
using System.Collections.Generic;
using System;
using System.Diagnostics;


public static class Net_in
{
    /// <summary>
    /// Flag stored for other code; no handler here reads or writes it.
    /// </summary>
    public static bool isMatchAi = false;
    /// <summary>
    /// Highest round id already reported as ended; RoundEnd only accepts ids above it.
    /// </summary>
    public static int EndedRound = 0;
    /// <summary>
    /// 交换角色
    /// </summary>
    public static void Exchange(bool left, int index)
    {
    }

    /// <summary>
    /// 开始瞄准
    /// </summary>
    public static void StartAim(bool left, Proto.Aim aim)
    {
    }

    /// <summary>
    /// 使用技能
    /// </summary>
    /// <param name="skill">1：专属技能，2：位移技能</param>
    public static void CastSkill(bool left, Proto.NullInt skill)
    {
        // A null skill leaves the previous skill and side in FightManager unchanged; both log
        // calls still run.
        if (skill != null)
        {

            FightManager.skill = skill;
            FightManager.skillLeft = left;
        }
        Debug.Log("CastSkill");
        Debug.Log(Json.GetJson(skill));
    }

    /// <summary>
    /// 角度同步
    /// </summary>
    public static void AimValue(bool left, float AV)
    {
        // The angle goes to the right player's state whatever left says.
        Static.Battle.RightInfo.state.AimAngle = AV;
    }

    /// <summary>
    /// 子弹显隐和位置以及属性
    /// </summary>
    public static void Bullet(Proto.Bullets bs)
    {
        try
        {
            if (bs.BulletList != null && bs.BulletList.Count > 0)
            {
                for (int i = 0; i < bs.BulletList.Count; i++)
                {
                    // Known bullet: marked changed and merged with the incoming data through
                    // OverrideClient.Absorb.
                    if (FightManager.bulInfoDic.ContainsKey(bs.BulletList[i].ID))
                    {
                        //存在覆盖
                        FightManager.bulChange[bs.BulletList[i].ID] = true;
                        OverrideClient.Absorb(FightManager.bulInfoDic[bs.BulletList[i].ID], bs.BulletList[i]);
                    }
                    else
                    {
                        //新建
                        FightManager.bulChange.Add(bs.BulletList[i].ID, false);
                        // New bullet: its changed flag starts false, and TryAdd is repeated until
                        // it succeeds.
                        while (!FightManager.bulInfoDic.TryAdd(bs.BulletList[i].ID, bs.BulletList[i]))
                        { }
                    }
                }
            }
            //删除不存在的子弹和改变属性
            for (int i = 0; i < 32; i++)
            {
                // Ids Latest, Latest − 1 … Latest − 31 are checked against the bits in Lasts; e.g.
                // with Latest 100, a clear bit at i = 3 removes bullet 97 from both tables.
                if (!Override.Get(bs.Lasts, i))
                {
                    int bulId = bs.Latest - i;
                    if (FightManager.bulInfoDic.ContainsKey(bulId))
                    {
                        Proto.SimpleBulletInfo simple;
                        // Loops until TryRemove returns false, so the id is gone once the loop
                        // ends.
                        while (FightManager.bulInfoDic.TryRemove(bulId, out simple))
                        { }
                    }
                    if (FightManager.bulChange.ContainsKey(bulId))
                        FightManager.bulChange.Remove(bulId);

                }
            }

        }
        catch (Exception e)
        {
            // Any exception is logged and dropped, so a bad message leaves the tables as far as
            // they got.
            Debug.Log(e);
        }

    }

    /// <summary>
    /// 角色死亡
    /// </summary>
    public static void Die(bool left)
    {
        Debug.Log("死亡");
    }

    /// <summary>
    /// 回合结束
    /// </summary>
    public static void RoundEnd(Proto.RoundResult result)
    {
        // Accepts a result only once and only for the current round: with EndedRound 2 and current
        // round 3, id 3 is logged and stored, and a repeated id 3 is ignored.
        if (EndedRound < result.ID && result.ID == Static.Battle.CurrentRoundIndex)
        {
            EndedRound = result.ID;
            Debug.LogError("回合结束" + Json.GetJson(result));
        }


    }

    /// <summary>
    /// 进入下一个回合
    /// </summary>
    public static void ReStart()
    {
        // Stops at the last round: with 5 rounds the index never passes 4.
        if (Static.Battle.CurrentRoundIndex < Static.Battle.Roundlist.Count - 1)
        {
            Static.Battle.CurrentRoundIndex++;

        }

    }

    /// <summary>
    /// 角色表情
    /// </summary>
    public static void Emoji(bool left, int index)
    {
        Debug.LogError("Emoji-------:" + index);
        // Side and index are stored together for other code to read.
        FightManager.emojiLeft = left;
        FightManager.emojiIndex = index;
    }

    /// <summary>
    /// buff影响小球
    /// </summary>
    public static void BuffBalls(Proto.BuffBalls balls)
    {
        // A null message keeps the previous data.
        if (balls != null)
            FightManager.ballInfos = balls;
    }

    /// <summary>
    /// 特效显隐
    /// </summary>
    public static void Eff(Proto.EffShows eff)
    {
        if (eff != null)
            FightManager.effInfos = eff;
    }

    /// <summary>
    /// buff影响血量
    /// </summary>
    public static void Text(bool left, List<Proto.BuffText> text)
    {
    }
    #region 未知

    public static void Hit(bool left, Proto.HitResult hit)
    {
    }
    #endregion
    #region 活动

    /// <summary>
    /// 活动奖励队列
    /// </summary>
    public static void Bonus(Proto.Bonus Bonus,bool left)
    {
        if (Bonus != null)
        {
            Json.Log(Bonus);
            // Both lists grow together, so the same index in bonusLeftList and bonusList describes
            // one bonus.
            FightManager.bonusLeftList.Add(left);
            FightManager.bonusList.Add(Bonus);
            Debug.Log("bonus------------:");
        }
    }
    #endregion
    /// <summary>
    /// 强制待机
    /// </summary>
    public static void ForceIdle(bool left)
    { }

}

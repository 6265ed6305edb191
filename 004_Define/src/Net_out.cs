/*
 * Static senders for the local player's actions, each turning one action into a Client.Sync call
 * with a SyncType and one integer. Angles are sent scaled by 100 and truncated; Move and Slide
 * share SyncType.Move and differ by value.
 */
using System;
using UnityEngine;
using static global::FightManager;

public static class Net_out
{
    public static void Move()
    {
        // Value 1 is a move and 2 a slide under the same SyncType.
        Client.Sync(SyncType.Move, 1, true);
    }
    public static void Slide()
    {
        Client.Sync(SyncType.Move, 2, true);
    }


    public static void Exchange(int heroIndex)
    {
        Debug.Log("Switch 11------");
        Client.Sync(SyncType.Exchange, heroIndex, true);
    }
    public static void Aim()
    {
        Client.Sync(SyncType.Aim, 0, true);
    }
    public static void Aimming(float aimangle)
    {
        // Angle becomes an integer in hundredths, truncated: 45.678 sends 4567.
        Client.Sync(SyncType.Aimming, (int)(aimangle * 100), false);
    }
    public static void Fire(float aimangle)
    {
        Sec.Start("发出","开火");
        Client.Sync(SyncType.Fire, (int)(aimangle * 100), true);
    }
    public static void Wrath()
    {
        Debug.Log("使用怒气");
        Client.Sync(SyncType.Wrath, 0, true);
    }
    public static void Skill(float aimangle)
    {
        Debug.Log("Skill");
        Client.Sync(SyncType.Skill, (int)(aimangle * 100), true);
    }

    public static DateTime LastEmoji;//进场前用于判断是否要绘制表情
    public static int? Triggle;//触发炸弹
    public static void Hit(int Bulletid, HitBody on, int onleft, int hitby, int hitpart = 0, int? hitid = null)
    {
    }
    public static void QigongSkillHit(int Bulletid, HitBody on, int onleft, int hitby)
    {
    }
    /// <summary>
    /// 表情按钮
    /// </summary>
    public static void Emoji(int index)
    {
        Debug.Log("发出表情");
        // Sends only when more than 2 seconds have passed since LastEmoji.
        if ((XTime.Now-LastEmoji).TotalSeconds>2)
        {
            Client.Sync(SyncType.Emoji, index, false);

        }
    }
    public static void Test(int index)
    {
        Client.Sync(SyncType.Test, index, false);
    }

}

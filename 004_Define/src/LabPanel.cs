/*
 * Receives the server's tech unlock replies. Start and finish update or remove the tech's timer in
 * Static.Player, and unlockingTech tracks the tech in progress.
 */
using UnityEngine;

/// <summary>
/// 科技解锁：处理服务器的解锁回复，解锁计时记在Static.Player的计时器（种类1，页255，编号为科技号）
/// </summary>
public class LabPanel : MonoBehaviour
{
    public static LabPanel Instance;

    /// <summary>
    /// 正在解锁的科技，同时只能解锁一个，-1为没有
    /// </summary>
    public int unlockingTech = -1;

    void Awake()
    {
        // The latest instance replaces Instance.
        Instance = this;
        LuaManager.Instance.InitLuaTable(GetType().Name);
    }

    /// <summary>
    /// 服务器校正的解锁开始时间（毫秒）
    /// </summary>
    public void UpdateTechStartTime(int num, long time)
    {
        Static.Player.UpDateTimerTarget(1, 255, num, time);
    }

    /// <summary>
    /// 开始解锁，计时已由DontDestroyCanvas加入
    /// </summary>
    public void UnlockStart(int num)
    {
        unlockingTech = num;
    }

    /// <summary>
    /// 解锁完成，去掉计时
    /// </summary>
    public void UnlockFinishedCallBack(int num, int cost)
    {
        Static.Player.RemoveTimerTarget(1, 255, num);
        // A finish for a different tech still removes that tech's timer but leaves unlockingTech
        // pointing at the current one.
        if (unlockingTech == num)
        {
            unlockingTech = -1;
        }
        Debug.Log("科技解锁完成 " + num + " cost " + cost);
    }

    public void AlreadyUnlock()
    {
        TipPanel.TipItemShow("已经解锁");
    }
}

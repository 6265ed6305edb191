// 战斗提示管理器
using Proto;
using System.Collections.Generic;
using UnityEngine;

public class FightRemindManager
{
    private static FightRemindManager instance;
    /// <summary>
    /// This is lazily created with the same double-checked lock on obj.
    /// </summary>
    public static FightRemindManager Instance
    {
        get
        {
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                        instance = new FightRemindManager();
                }
            }
            return instance;
        }
    }
    /// <summary>
    /// These hold one slot per remind position on each side, where true means the slot is occupied.
    /// A slot's index is what the item receives in Show.
    /// </summary>
    private List<bool> leftFightRemindList;
    private List<bool> rightFightRemindList;

    private FightRemindManager()
    {
        this.leftFightRemindList = new List<bool>();
        this.rightFightRemindList = new List<bool>();
    }
    /// <summary>
    /// The new item takes the lowest free slot, or a new one at the end. For example, [true, false,
    /// true] gives index 1, which is then set true. [true, true] gives index 2, which is appended.
    /// Show receives the index before the list is updated.
    /// </summary>
    public void CreateFightRemind(Bonus Bonus,bool isleft)
    {
        Transform parent = isleft? CoinPanelController.Instance.leftFightRemindPos: CoinPanelController.Instance.rightFightRemindPos;
        FightRemindItem fri = GenericityPool<FightRemindItem>.GetGameObject("UI", "PVP", "FightRemindItem", parent.position, Quaternion.identity);
        int index =-1;
        List<bool> tempList=isleft?leftFightRemindList : rightFightRemindList;
        for (int i = 0; i < tempList.Count; i++)
        {
            if (tempList[i]==false)
            {
                index = i;
                break;
            }
        }
        index = index == -1 ? tempList.Count : index;
        fri.Show(Bonus, index, parent,isleft);
        if (tempList.Count>index)
        {
            tempList[index]= true;
        }
        else
        {
            tempList.Add(true);
        }
    }
    /// <summary>
    /// This frees the slot recorded in the item and returns the item to the pool. An index past the
    /// list end only logs, so that item is not pooled.
    /// </summary>
    public void Remove(FightRemindItem fri,bool isleft)
    {
        List<bool> tempList = isleft ? leftFightRemindList : rightFightRemindList;
        if (tempList.Count<=fri.Index)
        {
            Debug.LogError("数组长度"+tempList.Count+"小于"+fri.Index);
            return;
        }
        tempList[fri.Index] = false;
        GenericityPool<FightRemindItem>.SaveGameObject(fri);
    }
    /// <summary>
    /// This replaces both slot lists rather than clearing them, and empties the shared pool.
    /// </summary>
    public void Clear()
    {
        this.leftFightRemindList = new List<bool>();
        this.rightFightRemindList = new List<bool>();
        GenericityPool<FightRemindItem>.Clear();
    }
    static readonly object obj = new object();
}

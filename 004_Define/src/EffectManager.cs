// 特效管理器
using Proto;
using System.Collections.Generic;
using UnityEngine;

public class EffectManager
{
    private static EffectManager instance;
    /// <summary>
    /// This is a double-checked lock on obj. The outer null test skips locking once the instance
    /// exists, and the inner test stops two threads that both saw null from each building an
    /// instance. obj is a static readonly field, so it is set before the first access.
    /// </summary>
    public static EffectManager Instance
    {
        get
        {
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                        instance = new EffectManager();
                }
            }
            return instance;
        }
    }
    private Dictionary<int, EffShow> effectDict;//BUFF索引

    private List<int> effectIdList;

    private EffectManager()
    {
        this.effectDict = new Dictionary<int, EffShow>();
        this.effectIdList = new List<int>();
    }

    public void DealEffect(bool isLeft, EffShow effShow)
    {

    }
    private void CreateEffect(bool isLeft, EffShow effShow)
    {
    }
    /// <summary>
    /// The pooled buff prefab name is towerBuff plus the level, and its x position is 9.5 times
    /// normal. For example, normal = -1 places it at (-9.5, -2, 0). The caller's effect variable
    /// receives that instance, which plays without being destroyed.
    /// </summary>
    void GenerateBuff(string towerBuff,float normal, EffShow effShow, ref Effect effect)
    {
        effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Buff", towerBuff + effShow.Level, new Vector3(9.5f * normal, -2, 0), Quaternion.Euler(-90, 0, 0));
        effect.PlayAndDontDestroy(null);
        // This second, pooled acquire effect and its sound are both chosen by effShow.Type.
        Effect eff = GenericityPool<Effect>.GetGameObject("BattleGround", "Buff", "Tower_Buff_Acquire_" + effShow.Type, Vector3.zero, Quaternion.identity);
        eff.Play(null,2);
        SoundManager.instance.Play("buff_hit_Tbuff_" + effShow.Type);
    }
    private void DeleteEffect(EffShow effShow)
    {

    }
    public void DeleteAllEffect()
    {
    }
    public void OnUpdate()
    {
    }

    public void Clear()
    {
    }

    static readonly object obj = new object();
}

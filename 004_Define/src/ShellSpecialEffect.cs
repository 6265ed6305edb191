/*
 * Reset stops each ParticleSystem on this object and its active children without removing them.
 */
using UnityEngine;

/// <summary>
/// 火箭筒炮弹的尾烟特效：重新开局时把英雄身上残留的粒子特效停掉
/// </summary>
public class ShellSpecialEffect : MonoBehaviour
{
    public void Reset()
    {
        foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>())
        {
            ps.Stop();
        }
    }
}

/*
 * Base class for the tutorial heroes: subclasses fill in asset names and numbers in their
 * constructors, and the skill state calls the four skill hooks. OnSkillInit registers the
 * sub-states a hero's skill uses. OnSkillEnter runs when the skill starts, OnExecuteSkill runs
 * each frame while it lasts, and OnSkillExit runs when it leaves. The class is not a
 * MonoBehaviour, so timed effects run as coroutines on a MonoBehaviour passed in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 新手教学提供的英雄职业：左轮，雷管
/// </summary>
public abstract class NoviceHeroBase
{
    /// <summary>
    /// 英雄名称
    /// </summary>
    public string hero {
        get;
        protected set;
    }
    /// <summary>
    /// 子弹资源名
    /// </summary>
    public string bullet {
        get;
        protected set;
    }
    /// <summary>
    /// 身体被击中的特效
    /// </summary>
    public string bodyEffect {
        get;
        protected set;
    }
    /// <summary>
    /// 头部被击中的特效
    /// </summary>
    public string headEffect {
        get;
        protected set;
    }
    /// <summary>
    /// 开火时的特效
    /// </summary>
    public string fireEffect {
        get;
        protected set;
    }
    /// <summary>
    /// 击中防守塔的特效
    /// </summary>
    public string hitTowerEffect {
        get;
        protected set;
    }
    /// <summary>
    /// 击中地面的特效
    /// </summary>
    public string hitGroundEffect {
        get;
        protected set;
    }
    /// <summary>
    /// 子弹碰撞特效
    /// </summary>
    public string hitBulletEffect {
        get;
        protected set;
    }
    /// <summary>
    /// 子弹速度
    /// </summary>
    public float bulletSpeed {
        // Unlike the other values, which only subclasses set, bulletSpeed has a public setter.
        get;
        set;
    }
    /// <summary>
    /// 弹夹容量
    /// </summary>
    public int bulletCapacity {
        get;
        protected set;
    }
    /// <summary>
    /// 使用技能需要的能量
    /// </summary>
    public int skillConsume {
        get;
        protected set;
    }
    /// <summary>
    /// 开火点
    /// </summary>
    public Vector3 firePoint {
        get;
        protected set;
    }
    /// <summary>
    /// 是否拥有AimAction动画
    /// </summary>
    public AimAction aimAction {
        get;
        protected set;
    }
    ///<summary>
    ///技能播放是否结束
    ///</summary>
    public bool isSkillEnd {
        get;
        protected set;
    }
    
    public virtual void OnSkillEnter(NoviceShootBase shoot,NoviceSkillState state)
    {
        // Overrides call this base method first, because it clears isSkillEnd and takes
        // skillConsume energy from the shooter.
        isSkillEnd = false;
        // 黑色技能页面出现时消耗能量
        shoot.ConsumeEnergy(skillConsume);
    }

    public abstract void OnSkillInit (NoviceShootBase shoot, NoviceSkillState state);

    public abstract void OnExecuteSkill (NoviceShootBase shoot, NoviceSkillState state);

    public abstract void OnSkillExit (NoviceShootBase shoot, NoviceSkillState state);

    /// <summary>
    /// 英雄技能特效播放
    /// </summary>
    /// <param name="mono"></param>
    /// <param name="parent"></param>
    /// <param name="waitStart"></param>
    /// <param name="waitEnd"></param>
    /// <param name="effect"></param>
    protected void SkillEffectShow(MonoBehaviour mono,Transform parent,float waitStart,float waitEnd, string effect)
    {
        // The coroutine runs on mono, so it stops if mono is destroyed or its object is
        // deactivated before it finishes.
        mono.StartCoroutine(SkillEffectShow(parent, waitStart, waitEnd, effect));
    }

    private IEnumerator SkillEffectShow(Transform parent, float waitStart, float waitEnd, string effect)
    {
        // The effect lives from waitStart to waitStart + waitEnd seconds after the call, so 0 and
        // 0.3 give a 0.3 s effect; it is taken from the BattleGround Common bundle, placed at the
        // parent's origin at unit scale, then destroyed.
        yield return new WaitForSeconds (waitStart);
        GameObject go = Object.Instantiate(AssetBundleManager.Instance.LoadAsset(PackageType.BattleGround.ToString(),
            "Common", effect)) as GameObject;
        go.GetComponent<ParticleSystem>().Play();
        go.transform.parent = parent;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        yield return new WaitForSeconds(waitEnd);
        Object.Destroy(go);
    }

}

using UnityEngine;

/// <summary>
/// 天赋基类
/// </summary>
public abstract class TalentBase
{
    /// <summary>
    /// 天赋信息
    /// </summary>
    protected Talent talent;
    /// <summary>
    /// 天赋所在的枪组件
    /// </summary>
    public ShootBehaviour shootBehaviour;
    /// <summary>
    /// 天赋的类型
    /// </summary>
    public TalentType talentType;
    /// <summary>
    /// 触发概率
    /// </summary>
    protected float rate;

    /// <summary>
    /// 天赋的ID
    /// </summary>
    private string ID;

    /// <summary>
    /// 执行天赋效果
    /// </summary>
    public abstract void ExecuteTalent();

    public TalentBase(ShootBehaviour sb, Talent talent)
    {
        this.talent = talent;
        ID = talent.ID;
        shootBehaviour = sb;
        // Without a rate field, rate stays 0 and the default checks never pass.
        if (talent.rate != null)
        {
            rate = float.Parse(talent.rate);
        }
    }

    /// <summary>
    /// 判断是否会触发天赋
    /// </summary>
    /// <returns></returns>
    public virtual bool CanNotUseTalent()
    {
        // Range(0,100) on ints returns 0–99, so a rate of 100 always passes and 0 never does.
        return Random.Range(0, 100) < rate;
    }

    /// <summary>
    /// 判断是否会触发天赋(带子弹信息)
    /// </summary>
    /// <returns></returns>
    public virtual bool CanNotUseTalent(string tag, float damage, Bullet bullet)
    {
        return Random.Range(0, 100) < rate;
    }

    /// <summary>
    /// 重写天赋函数
    /// </summary>
    public virtual void ExecuteTalentAgain()
    {

    }

    /// <summary>
    /// 移除效果
    /// </summary>
    public virtual void Clear()
    {

    }

    /// <summary>
    /// Equality is by talent ID, so two instances from the same config compare equal.
    /// </summary>
    public override bool Equals(object obj)
    {
        TalentBase tb = obj as TalentBase;
        if (tb == null)
        {
            // A non-talent argument is logged as an error and compares unequal.
            Debug.LogError("无法转换TalentBase类型");
            return false;
        }
        return ID == ((TalentBase)obj).ID;
    }
}

/*
 * Bullet-type talent that counts hits. On the param2-th hit it multiplies mulDamage and heals a
 * share of that hit's boosted damage, then Clear removes the boost and restarts the count.
 */
using UnityEngine;

/// <summary>
/// 吸血相关天赋
/// </summary>
public class VampireTalent : TalentBase
{
    /// <summary>
    /// 命中X发后生效
    /// </summary>
    private int hit;
    /// <summary>
    /// 生效次数
    /// </summary>
    private int hitNum;
    /// <summary>
    /// 命中伤害
    /// </summary>
    private float damage;
    /// <summary>
    /// 加成系数
    /// </summary>
    private float addDamage;
    /// <summary>
    /// 吸血系数
    /// </summary>
    private float suckHp;
    public VampireTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Bullet;
        hit = 0;
        hitNum = int.Parse(talent.param2);
        addDamage = 1 + float.Parse(talent.param3) / 100;
        suckHp = float.Parse(talent.param4) / 100;
    }

    public override bool CanNotUseTalent(string tag, float damage, Bullet bullet)
    {
        // The hit's damage is cached for ExecuteTalentAgain, and the check always passes.
        this.damage = damage;
        return true;
    }

    public override void ExecuteTalent()
    {
        hit++;
        // param2 3 means hits 1 and 2 only count, and hit 3 applies the boost.
        if (hit == hitNum)
        {
            shootBehaviour.extraAttributes.mulDamage *= addDamage;
        }
    }

    public override void ExecuteTalentAgain()
    {
        if (hit == hitNum)
        {
            // Damage 100 with param3 50 (mulDamage 1.5) and param4 10 heals 100 * 1.5 * 0.1 = 15.
            shootBehaviour.AddHp(damage * shootBehaviour.extraAttributes.mulDamage * suckHp);
        }
    }

    public override void Clear()
    {
        // The count resets only when it has reached hitNum, so each boost is removed once.
        if (hit == hitNum)
        {
            shootBehaviour.extraAttributes.mulDamage /= addDamage;
            hit = 0;
        }
    }
}

/*
 * Bullet-type talent that, on a successful rate roll for a non-skill bullet, marks a critical and
 * multiplies mulDamage. Clear divides it back out.
 */
using System;
using UnityEngine;

/// <summary>
/// 外科医生天赋
/// </summary>
public class SurgeonTalent : TalentBase
{
    /// <summary>
    /// 暴击加成系数
    /// </summary>
    private float critical;
    public SurgeonTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Bullet;
        // param2 50 gives 1.5. Clear must follow each ExecuteTalent exactly once, or mulDamage
        // drifts.
        critical = 1 + float.Parse(talent.param2) / 100;
    }

    public override bool CanNotUseTalent(string tag, float damage, Bullet bullet)
    {
        return UnityEngine.Random.Range(0, 100) < rate && !bullet.isSkillBullet;
    }

    public override void ExecuteTalent()
    {
        shootBehaviour.Critical();
        shootBehaviour.extraAttributes.mulDamage *= critical;
    }

    public override void Clear()
    {
        shootBehaviour.extraAttributes.mulDamage /= critical;
    }

}

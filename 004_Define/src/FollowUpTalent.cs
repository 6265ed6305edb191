/*
 * Bullet-type talent that heals its shooter after a hit. The trigger check caches the hit's tag,
 * damage and bullet and always passes. ExecuteTalentAgain then rolls against rate to heal a share
 * of head-hit damage, and gives a flat heal when the opponent's health has reached zero.
 */
using System;
using UnityEngine;
/// <summary>
/// 追击天赋
/// </summary>
public class FollowUpTalent : TalentBase
{
    /// <summary>
    /// 命中头部的回复
    /// </summary>
    private float headRecover;
    /// <summary>
    /// 击杀的回复
    /// </summary>
    private int killRecover;
    /// <summary>
    /// 子弹
    /// </summary>
    private Bullet bullet;
    /// <summary>
    /// 伤害
    /// </summary>
    private float damage;
    /// <summary>
    /// 标签
    /// </summary>
    private string tag;
    public FollowUpTalent(ShootBehaviour sb, Talent talent) : base(sb, talent)
    {
        talentType = TalentType.Bullet;
        // param2 is a percentage of the hit's damage, for example 10 gives 0.1.
        headRecover = float.Parse(talent.param2) / 100f;
        killRecover = int.Parse(talent.param3);
    }

    public override bool CanNotUseTalent(string tag, float damage, Bullet bullet)
    {
        // These cached values are read by ExecuteTalentAgain, so this check must run first; bullet
        // is dereferenced there.
        this.bullet = bullet;
        this.damage = damage;
        this.tag = tag;
        return true;
    }

    public override void ExecuteTalent()
    {

    }

    public override void ExecuteTalentAgain()
    {

        // Damage 100, mulDamage 1.2 and param2 10 heal 100 * 1.2 * 0.1 = 12.
        if (UnityEngine.Random.Range(0, 100) < rate && tag == "Head")
        {
            shootBehaviour.AddHp(damage * shootBehaviour.extraAttributes.mulDamage * headRecover);
        }

        // Checked separately from the roll, so a kill heals killRecover even when the head-hit
        // roll fails.
        if (bullet.GetOpponentShootBehaviour().currnetHp <= 0)
        {
            shootBehaviour.AddHp(killRecover);
        }
    }
}

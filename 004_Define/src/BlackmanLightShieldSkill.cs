/*
 * Runs the light shield from press to end. OnButtonClick takes a shield effect from the pool and
 * opens the skill. ApplySkill then counts time each frame and AddDamage counts absorbed damage,
 * and whichever limit is reached first calls End.
 */
using UnityEngine;

/// <summary>
/// 光盾：释放后身前出现光盾，param1 秒内英雄受到的伤害都由光盾吸收；累计吸收 param2 点伤害后光盾提前破碎
/// </summary>
public class BlackmanLightShieldSkill : HeroSkill
{
    Effect shield;
    float timer;
    float absorbDamage;

    public BlackmanLightShieldSkill(ShootBehaviour sb, string skillname) : base(sb, skillname)
    {
        continuousCasting = false;
        sound = "Blackman_skill";
        isTrigger = 0;
    }

    public override void OnButtonClick()
    {
        base.OnButtonClick();
        isTrigger = SkillState.Open;
        timer = 0;
        absorbDamage = 0;
        // Turns the shield to a yaw of 0 when isLeft is true, otherwise to 180.
        float angle = shootBehaviour.operation.isLeft ? 0 : 180;
        shield = GenericityPool<Effect>.GetGameObject("BattleGround", HeroType.Blackman.ToString(), "Cover",
            shootBehaviour.skillPos.position, Quaternion.Euler(0, angle, 0));
        shield.Play(shootBehaviour.skillPos);
        shield.GetPlayer(shootBehaviour);
    }

    public override void ApplySkill()
    {
        if (isTrigger == 0) return;
        timer += Time.deltaTime;
        if (timer >= skillInfo.param1)
        {
            End();
        }
    }

    /// <summary>
    /// 光盾吸收的伤害（BlackmanHero.TakeDamage 和 BlackmanEffect 调用）
    /// </summary>
    public void AddDamage(float damage)
    {
        if (isTrigger == 0) return;
        absorbDamage += damage;
        // Example: with param2 of 100, hits of 60 and 50 bring the total to 110, and End runs on
        // the second hit.
        if (absorbDamage >= skillInfo.param2)
        {
            End();
        }
    }

    public override void GetBullet(Bullet bullet)
    {
    }

    public override bool IsTriggerSkill()
    {
        return isTrigger == 0 && !shootBehaviour.isHit && !(moveBehaviour.currentMoveEnergy < consume);
    }

    public override void Reset()
    {
        BreakSkill();
    }

    public override void BreakSkill()
    {
        if (isTrigger == 0) return;
        End();
    }

    /// <summary>
    /// Returns the shield to the pool and nulls it, so a second End does no pool work, then sets
    /// isTrigger to 0 so AddDamage and ApplySkill stop.
    /// </summary>
    void End()
    {
        if (shield != null)
        {
            GenericityPool<Effect>.SaveGameObject(shield);
            shield = null;
        }
        isTrigger = 0;
        DestroyEffect();
    }
}

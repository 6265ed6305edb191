/*
 * Parry skill. Clicking takes a parry effect from the pool and plays it on skillPos, and
 * ApplySkill closes the skill after param1 seconds. End returns the effect to the pool, whether it
 * is reached by timeout, BreakSkill or Reset.
 */
using UnityEngine;

/// <summary>
/// 格挡反弹：param1 秒内身前出现格挡区（NinjiaReflectEffect），把飞来的敌方子弹反弹回去
/// </summary>
public class NinjiaReflectSkill : HeroSkill
{
    Effect parry;
    float timer;

    public NinjiaReflectSkill(ShootBehaviour sb, string skillname) : base(sb, skillname)
    {
        continuousCasting = false;
        sound = "Ninjia_skilltalk";
        isTrigger = 0;
    }

    public override void OnButtonClick()
    {
        base.OnButtonClick();
        isTrigger = SkillState.Open;
        timer = 0;
        // A new effect is taken on every cast; End releases it, and IsTriggerSkill blocks
        // recasting while one is active.
        parry = GenericityPool<Effect>.GetGameObject("BattleGround", HeroType.Ninjia.ToString(), "Ninjia_Skill_Parry",
            shootBehaviour.skillPos.position, Quaternion.identity);
        parry.GetPlayer(shootBehaviour);
        parry.Play(shootBehaviour.skillPos);
        // 格挡区放在身前 0.8 处，转向对手
        parry.transform.localPosition = new Vector3(0, 0, 0.8f);
        parry.transform.localEulerAngles = new Vector3(0, 90f, 0);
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

    void End()
    {
        if (parry != null)
        {
            // Detaching first keeps the pooled effect from following the hero or being destroyed
            // with it.
            parry.transform.parent = null;
            GenericityPool<Effect>.SaveGameObject(parry);
            parry = null;
        }
        isTrigger = 0;
        DestroyEffect();
    }
}

/*
 * Sniper skill whose own per-frame step does nothing. A cast ends either through the
 * DestroySkillEffect coroutine after param1 seconds or at once through BreakSkill. Both remove the
 * skill effect, run the base DestroyEffect and clear isTrigger.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SniperParcloseSkill : HeroSkill
{
    SniperBullet sb;

    float skillTime;
    Effect skillEffect;
    public SniperParcloseSkill(ShootBehaviour sb, string skillname) : base(sb, skillname)
    {
        continuousCasting = false;
        sound = "Sniper_skill";
        isTrigger = 0;
    }

    public override void ApplySkill()
    {
        if (isTrigger == 0) return;
    }

    public override void GetBullet(Bullet bullet)
    {
        // Throws InvalidCastException if the bullet is not a SniperBullet.
        sb = (SniperBullet)bullet;
    }

    public override bool IsTriggerSkill()
    {
        Debug.LogError(isTrigger);
        // A cast is allowed unless isTrigger is exactly 1, and only with enough move energy and
        // the owner not hit.
        return isTrigger!=1&&moveBehaviour.currentMoveEnergy >= consume && !shootBehaviour.isHit;
    }

    IEnumerator DestroySkillEffect()
    {

        yield return new WaitForSeconds(skillInfo.param1);

        if(skillEffect!=null)
        {
            skillEffect.Destroy();
            skillEffect = null;
        }

        DestroyEffect();
        isTrigger = 0;
    }

    public override void Reset()
    {
        isTrigger = 0;
        moveBehaviour.StartRecoverEnergy();
    }

    public override void BreakSkill()
    {
        if (isTrigger == 0) return;
        if (skillEffect)
        {
            skillEffect.Destroy();
            skillEffect = null;
        }

        isTrigger = 0;
        DestroyEffect();
    }
}

/*
 * Silences the opponent while it burns, for param1 seconds. Clicking opens the skill, and
 * ApplySkill counts the time and ends it. AddFiringTarget and ReduceFiringTarget keep a count of
 * burning targets. The opponent is silenced while the skill is open and the count is above zero;
 * ending the skill or the count reaching zero lifts the silence.
 */
using UnityEngine;

/// <summary>
/// 沉默之火：param1 秒内，被火焰灼烧的对手不能释放技能；每次释放时第一跳灼烧还会烧掉对手 energy（param2）点能量（见 FiremagicFiringBuff）
/// </summary>
public class FiremagicSilenceSkill : HeroSkill
{
    public bool isfiring;   //本次技能是否已烧掉过能量
    public int energy;
    int firingTarget;       //正在灼烧的目标数
    ShootBehaviour silenced;
    float timer;

    public FiremagicSilenceSkill(ShootBehaviour sb, string skillname) : base(sb, skillname)
    {
        continuousCasting = false;
        sound = "Firemagic_skill";
        isTrigger = 0;
        energy = (int)skillInfo.param2;
    }

    public override void OnButtonClick()
    {
        base.OnButtonClick();
        isTrigger = SkillState.Open;
        isfiring = false;
        timer = 0;
        // The burn count carries over between casts, so casting while a target is already burning
        // silences at once.
        if (firingTarget > 0)
        {
            Silence(true);
        }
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

    public void AddFiringTarget()
    {
        firingTarget++;
        if (isTrigger == SkillState.Open)
        {
            Silence(true);
        }
    }

    public void ReduceFiringTarget()
    {
        if (firingTarget > 0)
            firingTarget--;
        // Reaching zero lifts the silence even while the skill is open; a later burn silences
        // again.
        if (firingTarget == 0)
        {
            Silence(false);
        }
    }

    /// <summary>
    /// 沉默对面当前的英雄；同一时间只沉默一次，解除时解除同一个英雄
    /// </summary>
    void Silence(bool on)
    {
        if (on && silenced == null && shootBehaviour.Eps != null)
        {
            // The silenced hero is remembered so that removal reaches the same one even if Eps now
            // points elsewhere; the null check limits AddSilent to one call per silence.
            silenced = shootBehaviour.Eps.shootBehaviour;
            silenced.AddSilent();
        }
        else if (!on && silenced != null)
        {
            silenced.RemoveSilent();
            silenced = null;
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
        Silence(false);
        isfiring = false;
        isTrigger = 0;
        DestroyEffect();
    }
}

/*
 * SkillInfo holds one hero skill's table row: name, energy cost, cooldown and six numeric
 * parameters whose meaning each skill defines. HeroSkill is the base for hero skills. Its
 * constructor loads that row by skill name and keeps the owner's skill-type talents, OnButtonClick
 * runs the shared cast steps, and subclasses supply ApplySkill, IsTriggerSkill, Reset, BreakSkill
 * and GetBullet. A cast pauses energy recovery and shows the skill effect; DestroyEffect resumes
 * recovery.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SkillInfo
{
    public string SI_Skill;
    public int consume;
    public float cd;
    public float param1;
    public float param2;
    public float param3;
    public float param4;
    public float param5;
    public float param6;
}

public abstract class HeroSkill
{
    protected MoveBehaviour moveBehaviour;
    protected ShootBehaviour shootBehaviour;
    protected Effect useSkillEffect;
    protected List<TalentBase> talentList;
    protected string skillName;

    public int isTrigger;
    public SkillInfo skillInfo = new SkillInfo();

    public int consume;
    protected string sound;
    public bool continuousCasting;

    public HeroSkill(ShootBehaviour shootBehaviour, string _skillname)
    {
        currentStopRecoverNum = 0;
        skillName = _skillname;
        this.shootBehaviour = shootBehaviour;
        moveBehaviour = shootBehaviour.moveBehaviour;
        AddTalent(shootBehaviour);
        // Fills skillInfo from the row whose "SkillName" matches this skill's name.
        JsonDateManager.Instance.GetInfo(ref skillInfo, JsonDateManager.Instance.HeroSkillInfo, "SkillName", skillName);
        consume = skillInfo.consume;
        // The owner's shared skill cooldown comes from the first skill built while it is still 0.
        if (shootBehaviour.moveBehaviour.commonHeroSkillCD == 0)
        {
            shootBehaviour.moveBehaviour.commonHeroSkillCD = skillInfo.cd;
        }
    }
    protected SkillBtn skillCDImage { get { return shootBehaviour.moveBehaviour.skillButton; } }
    int currentStopRecoverNum;
    public void Pause()
    {
        // Pause saves the owner's stopRecover count and ReStart writes it back, so the two must be
        // called in that order.
        currentStopRecoverNum = shootBehaviour.moveBehaviour.stopRecover;
    }

    public void ReStart()
    {
        shootBehaviour.moveBehaviour.SetStopRecoverEnergy(currentStopRecoverNum);
    }

    public virtual void OnButtonClick()
    {
        // The cost is saved before talents and skin run. Any change they make to consume is
        // charged for this cast only and undone below.
        int _consume = consume;
        //触发天赋
        ExecuteTalent();

        shootBehaviour.heroSkin.SkinPropertyApply(this);

        SoundManager.instance.Play(sound);

        // Online, energy is not deducted here.
        if (!GameController.connected)
        {
            moveBehaviour.ConsumeEnergy(consume);
        }
        moveBehaviour.StopRecoverEnergy();
        PlayEffect();


        if (consume != _consume)
        {
            consume = _consume;
        }

        if (skillCDImage != null)
        {
            skillCDImage.SetCDActive(true);

            skillCDImage.SetCDValue(1);
        }
    }

    protected void PlayEffect()
    {
        // Only one skill effect exists at a time; a call while it still exists does nothing.
        if (!useSkillEffect)
        {
            useSkillEffect = GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "Skill_Tanlent", moveBehaviour.shootBehaviour.skillPos.position, Quaternion.identity);
            useSkillEffect.Play(moveBehaviour.shootBehaviour.skillPos);
        }
    }

    public abstract void ApplySkill();

    public virtual void DestroyEffect()
    {
        if (useSkillEffect != null)
        {
            useSkillEffect.Destroy();
            useSkillEffect = null;
            // Recovery restarts only when an effect was actually shown, but the clock always
            // restarts.
            moveBehaviour.StartRecoverEnergy();
        }

        shootBehaviour.moveBehaviour.StartClocking();
    }
    public virtual void Destroy()
    {
        if (useSkillEffect != null)
        {
            useSkillEffect.Destroy();
            useSkillEffect = null;
        }
        // Removes the effect without the recovery and clock steps of DestroyEffect, then leaves
        // the rest to the subclass Reset.
        Reset();
    }
    public abstract bool IsTriggerSkill();
    public abstract void Reset();

    protected void ExecuteTalent()
    {
        foreach (var item in talentList)
        {
            if (item.talentType == TalentType.Skill)
            {
                // Only skill-type talents run, and only when CanNotUseTalent returns true.
                if (item.CanNotUseTalent())
                {
                    item.ExecuteTalent();
                }
            }
        }
    }
    private void AddTalent(ShootBehaviour sb)
    {
        talentList = new List<TalentBase>();
        foreach (var item in sb.talentList)
        {
            if (item.talentType == TalentType.Skill)
            {
                talentList.Add(item);
            }
        }
    }
    public abstract void BreakSkill();

    public abstract void GetBullet(Bullet bullet);
}

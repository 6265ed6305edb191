/*
 * The ninja's tutorial skill costs 3 energy, plays a bullet-reflecting parry effect in front of
 * the hero and ends after 1.4 s, returning the hero to Move or Idle. The hero has no magazine and
 * no aim action, and its skill registers only a move sub-state.
 */
using UnityEngine;
/// <summary>
/// 新手教程忍者角色
/// </summary>
public class NoviceNinjiaHero : NoviceHeroBase
{

    /// <summary>
    /// 技能瞄准时间
    /// </summary>
    float skillAimLength = 1.4f;
    float skillAimTimer = 0;
    Effect effect;
    public NoviceNinjiaHero()
    {
        hero = HeroType.Ninjia.ToString();
        // 弹夹容量为0
        bulletCapacity = 0;

        firePoint = new Vector3(-0.05f, -0.01f, 0);

        aimAction = AimAction.NoAction;

        skillConsume = 3;
    }

    public override void OnExecuteSkill(NoviceShootBase shoot, NoviceSkillState state)
    {
        skillAimTimer += Time.deltaTime;
        // OnSkillEnter resets skillAimTimer, so each use lasts 1.4 s; after that isSkillEnd is set
        // and the state changes depending on whether the shooter is moving.
        if (skillAimTimer >= skillAimLength)
        {
            isSkillEnd = true;
            // 结束技能回到Idle
            if (shoot.isMove)
                shoot.ChangeShootManagerState(NoviceState.Move);
            else
                shoot.ChangeShootManagerState(NoviceState.Idle);
            return;
        }
    }

    public override void OnSkillEnter(NoviceShootBase shoot,NoviceSkillState state)
    {
        base.OnSkillEnter(shoot, state);
        // 技能状态
        state.SetCurrentState(NoviceState.Move);
        shoot.animator.SetTrigger("Skill");

        skillAimTimer = 0;
        // 反射技能特效
        GameObject go = Pool.GetGameObject(PackageType.BattleGround.ToString(), HeroType.Ninjia.ToString(),
            "Ninjia_Skill_Parry", Vector3.zero,Quaternion.identity);
        // The pooled parry object gets a NoviceNinjiaReflectEffect if it lacks one; Play parents
        // it to skillPos, then it is moved 0.8 forward in local z and turned 90 degrees.
        effect = go.GetComponent<NoviceNinjiaReflectEffect>();
        if (effect == null)
            effect = go.AddComponent<NoviceNinjiaReflectEffect>();
        effect.Play(shoot.skillPos);
        effect.transform.localPosition = new Vector3(0, 0, 0.8f);
        effect.transform.localEulerAngles = new Vector3(0, 90f, 0);
        SoundManager.instance.Play("Ninjia_skilltalk");
        SoundManager.instance.Play("Ninjia_skill");
        // 技能对话
        SkillEffectShow(shoot, shoot.transform, 0, 0.3f, "Skill_Talent_1");
        // 技能特效
        SkillEffectShow(shoot, shoot.transform, 0, skillAimLength, "Skill_Talent_2");
    }

    public override void OnSkillExit(NoviceShootBase shoot,NoviceSkillState state)
    {
        SkillEffectShow(shoot, shoot.transform, 0, 1f, "Skill_Talent_3");
        // The parry effect goes back to the pool and the reference is cleared, so a second exit
        // does nothing to it.
        if(effect)
        {
            Pool.SaveGameObject(effect.gameObject);
            effect = null;
        }
    }

    public override void OnSkillInit(NoviceShootBase shoot,NoviceSkillState state)
    {
        NoviceStateBase move = new NoviceMoveState();
        state.AddState(move.state, move);
        state.AddNoviceState(NoviceState.Move);
    }
}

/*
 * The tutorial revolver hero has a five-round magazine and a skill costing 5 energy that forces
 * both players into reloading for 4 seconds. When the skill ends, whoever lost more health during
 * those seconds gives 2 energy to the other. The AI cannot move while the skill lasts. The skill
 * reads and changes the AI through NoviceController.Instance.rightPlayer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NoviceRevolverHero : NoviceHeroBase
{
    private float myHp;
    private float enemyHp;
    private float skillTimer;
    private Effect lockEffect;
    public NoviceRevolverHero()
    {
        hero = HeroType.Revolver.ToString();
        bullet = "Eff_Bullet_trail";
        fireEffect = "Eff_Fire";
        hitTowerEffect = "SCE_ForestHit";
        hitGroundEffect = "SCE_ForestHit";
        bodyEffect = "Eff_BodyHit";
        headEffect = "Eff_HeadHit";
        hitBulletEffect = "Eff_Bullet_crash";

        firePoint = new Vector3(0, -0.1f, 0);
        bulletCapacity = 5;
        aimAction = AimAction.HaveAction;
        skillConsume = 5;
    }

    public override void OnExecuteSkill(NoviceShootBase shoot, NoviceSkillState state)
    {
        skillTimer += Time.deltaTime;
        // 技能播放4秒后摧毁
        if (skillTimer >= 4)
        {
            // 自己失血更多,那么敌人增能量
            if ((myHp - shoot.currnetHp) > (enemyHp - NoviceController.Instance.rightPlayer.currnetHp))
            {
                // 消耗		能量
                shoot.ConsumeEnergy(2);
                // 敌方增加		能量
                NoviceController.Instance.rightPlayer.AddEnergy(2);
            }else// 自己增能量，敌人消耗能量
            {
                // 自己增加		能量
                shoot.AddEnergy(2);
                // 消耗		能量
                NoviceController.Instance.rightPlayer.ConsumeEnergy(2);
            }
            // 状态退出
            state.OnStateExit(shoot);
            // 退出状态后还原状态
            shoot.currentNoviceShootManager.SetCurrentState(state.manager.currentNoviceState.state);
            return;
        }
    }

    public override void OnSkillEnter(NoviceShootBase shoot, NoviceSkillState state)
    {
        base.OnSkillEnter(shoot, state);
        // The base call takes the 5 energy; then both players are forced into Reload at double
        // reload speed, and both health values are stored for the comparison after 4 s.
        state.SetCurrentState(NoviceState.Idle);

        shoot.animator.SetFloat("ReloadSpeed", 2);
        shoot.CompulsionChangeNoviceState(NoviceState.Reload);
        NoviceController.Instance.rightPlayer.CompulsionChangeNoviceState(NoviceState.Reload);
        myHp = shoot.currnetHp;
        enemyHp = NoviceController.Instance.rightPlayer.currnetHp;
        skillTimer = 0;
        // The lock effect stays at the controller's lockPos until OnSkillExit returns it to the
        // pool.
        lockEffect = CreateLockEffect("cowboy_lock");
        NoviceController.Instance.rightPlayer.DisableMove();
        SoundManager.instance.Play("Revolver_skill02");
        // 技能对话
        SkillEffectShow(shoot, shoot.transform, 0, 0.3f, "Skill_Talent_1");
        // 技能特效
        SkillEffectShow(shoot, shoot.transform, 0, 4f, "Skill_Talent_2");
    }

    public override void OnSkillExit(NoviceShootBase shoot, NoviceSkillState state)
    {
        isSkillEnd = true;
        GenericityPool<Effect>.SaveGameObject(lockEffect);
        // The unlock effect takes its place and goes back to the pool after 2 s through
        // DestroyEffect.
        lockEffect = CreateLockEffect("cowboy_unlock");
        shoot.StartCoroutine(DestroyEffect(lockEffect));
        lockEffect = null;
        SkillEffectShow(shoot, shoot.transform, 0, 1f, "Skill_Talent_3");
        NoviceController.Instance.rightPlayer.EnableMove();
    }


    public override void OnSkillInit(NoviceShootBase shoot, NoviceSkillState state)
    {
        // Registers six sub-states, each under the key given by its own state property; the reload
        // state is set with SetFirstReload(false).
        NoviceStateBase move = new NoviceIdleState();
        NoviceStateBase aim = new NoviceMoveState();
        NoviceStateBase reload = new NoviceAimState();
        NoviceStateBase fire = new NoviceFireState();
        NoviceReloadState reload2 = new NoviceReloadState();
        NoviceStateBase skill = new NoviceHitState();
        reload2.SetFirstReload(false);
        state.AddState(move.state, move);
        state.AddState(aim.state, aim);
        state.AddState(reload.state, reload);
        state.AddState(fire.state, fire);
        state.AddState(reload2.state, reload2);
        state.AddState(skill.state, skill);
    }

    Effect CreateLockEffect(string assetname)
    {
        // Takes an effect from the generic pool, plays it without auto-destroy under lockPos, and
        // resets its local position, scale and rotation.
        Effect effect = GenericityPool<Effect>.GetGameObject("BattleGround", PackageType.Common.ToString(), assetname, Vector3.zero, Quaternion.identity);
        effect.PlayAndDontDestroy(NoviceController.Instance.lockPos);
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localScale = Vector3.one;
        effect.transform.localEulerAngles = Vector3.zero;
        return effect;
    }

    IEnumerator DestroyEffect(Effect effect)
    {
        yield return new WaitForSeconds(2f);
        GenericityPool<Effect>.SaveGameObject(effect);
    }
}

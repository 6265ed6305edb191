/*
 * Skill state that holds a nested NoviceShootManager, which the hero's OnSkillInit fills from the
 * constructor. On entry, it passes the nested manager to the shooter through
 * ChangeNoviceShootManager, and on exit it passes back shooter.shootManager. Each execute call
 * first runs the hero's skill update and then the nested manager's current sub-state.
 */
using System.Collections.Generic;
using UnityEngine;

public class NoviceSkillState : NoviceStateBase
{
    public NoviceShootManager manager { get; protected set;}
    public NoviceSkillState(NoviceShootBase shoot) : base(shoot)
    {
        state = NoviceState.Skill;
        stateList.Remove(NoviceState.Hit);
        manager = new NoviceShootManager();
        shoot.noviceHero.OnSkillInit(shoot, this);
    }

    public void AddState(NoviceState state, NoviceStateBase stateBase)
    {
        manager.AddNoviceState(state, stateBase);
    }

    public void SetCurrentState(NoviceState state)
    {
        manager.SetCurrentState(state);
    }

    public void ChangeNoviceState(NoviceState state, NoviceShootBase shoot)
    {
        manager.ChangeNoviceState(state, shoot);
    }

    public override bool IsChange(NoviceShootBase shoot)
    {
        // Entry needs current energy at least equal to the hero's skill cost, plus a right-side
        // player that exists and has hp above 0.
        return shoot.currentEnergy >= shoot.noviceHero.skillConsume && NoviceController.Instance.rightPlayer != null && NoviceController.Instance.rightPlayer.hp > 0;
    }

    public override bool IsExit(NoviceShootBase shoot, NoviceState state)
    {
        // Exit depends only on the hero's isSkillEnd flag; the target state is not checked.
        return shoot.noviceHero.isSkillEnd;
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {
        shoot.noviceHero.OnExecuteSkill(shoot, this);
        manager.ExecuteState(shoot);
    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
        shoot.ChangeNoviceShootManager(manager);
        shoot.noviceHero.OnSkillEnter(shoot, this);
    }
    
    public override void OnStateExit(NoviceShootBase shoot)
    {
        shoot.noviceHero.OnSkillExit(shoot, this);
        shoot.ChangeNoviceShootManager(shoot.shootManager);
    }
}

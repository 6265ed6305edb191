/*
 * Idle state. It calls the idle hook on entry, then slides and recovers energy on each execute
 * call, and it may change to Move, Aim, Reload, Skill, Die or Hit.
 */
using UnityEngine;

public class NoviceIdleState : NoviceStateBase
{
    public NoviceIdleState()
    {
        state = NoviceState.Idle;
        stateList.Add(NoviceState.Move);
        stateList.Add(NoviceState.Aim);
        stateList.Add(NoviceState.Reload);
        stateList.Add(NoviceState.Skill);
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {
        shoot.Slide();
        shoot.RecoveryEnergy();
    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
        shoot.OnIdleEnter();
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {
    }
}

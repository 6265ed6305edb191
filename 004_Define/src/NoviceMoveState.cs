/*
 * Movement state. It moves, slides and recovers energy on each execute call, and it can be left
 * for Aim, Idle, Skill, Die or Hit.
 */
using UnityEngine;

public class NoviceMoveState : NoviceStateBase
{
    public NoviceMoveState()
    {
        state = NoviceState.Move;
        stateList.Add(NoviceState.Aim);
        stateList.Add(NoviceState.Idle);
        stateList.Add(NoviceState.Skill);
    }

    public override bool IsChange(NoviceShootBase shoot)
    {
        // Entry is allowed only when isCanMove is exactly 0; any other value blocks the change
        // into Move.
        return shoot.isCanMove == 0;
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {
        shoot.Move();
        shoot.Slide();
        shoot.RecoveryEnergy();
    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
        shoot.OnMoveEnter();
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {
    }
}

/*
 * Firing state. The shot happens once in OnStateEnter; after that, each execute call only moves
 * and slides until a change to Idle, Move, Reload, Die or Hit.
 */
using UnityEngine;

public class NoviceFireState : NoviceStateBase
{
    public NoviceFireState()
    {
        state = NoviceState.Fire;
        stateList.Add(NoviceState.Idle);
        stateList.Add(NoviceState.Move);
        stateList.Add(NoviceState.Reload);
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {
        shoot.Move();
        shoot.Slide();
    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
        shoot.Fire();
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {
    }
}

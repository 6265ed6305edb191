/*
 * AI state that fires once on entry through the shooter's Fire call and does nothing per frame;
 * from it the shooter may change to Idle or Reload.
 */
using UnityEngine;

public class NoviceFireAIState : NoviceStateBase
{
    public NoviceFireAIState()
    {
        state = NoviceState.Fire;
        stateList.Add(NoviceState.Idle);
        stateList.Add(NoviceState.Reload);
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {

    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
        shoot.Fire();
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {

    }
}

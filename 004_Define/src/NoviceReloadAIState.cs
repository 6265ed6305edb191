/*
 * AI state that wraps the shooter's reload enter and exit and may move to Idle or Move.
 */
using UnityEngine;

public class NoviceReloadAIState : NoviceStateBase
{
    public NoviceReloadAIState()
    {
        state = NoviceState.Reload;
        stateList.Add(NoviceState.Idle);
        stateList.Add(NoviceState.Move);
    }

    public override bool IsExit(NoviceShootBase shoot, NoviceState state)
    {
        // Leaving also requires a full magazine or zero capacity; for example, 3 of 6 bullets
        // keeps the shooter reloading.
        return base.IsExit(shoot, state) && (shoot.currentBullet == shoot.bulletCapacity || shoot.bulletCapacity == 0);
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {

    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
        shoot.ReLoadEnter();
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {
        shoot.ReLoadExit();
    }
}

/*
 * Final death state. Its constructor clears the inherited Die and Hit exits and IsExit refuses
 * every target, so only the forced change in NoviceShootManager leaves it.
 */
using UnityEngine;

public class NoviceDieState : NoviceStateBase
{
    public NoviceDieState()
    {
        state = NoviceState.Die;
        stateList.Clear();
    }

    public override bool IsExit(NoviceShootBase shoot, NoviceState state)
    {
        return false;
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {
        // The death handler runs on every execute call, not only once on entry.
        shoot.OnDieEnter();
    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {
    }
}

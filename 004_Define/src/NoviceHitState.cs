/*
 * Hit-reaction state. It calls HitStart on entry and HitExit on exit, and only slides while
 * active.
 */
using UnityEngine;

public class NoviceHitState : NoviceStateBase
{
    public NoviceHitState()
    {
        state = NoviceState.Hit;
        stateList.Add(NoviceState.Idle);
        stateList.Add(NoviceState.Reload);
    }

    public override bool IsExit(NoviceShootBase shoot, NoviceState state)
    {
        // Leaving needs both an allowed target (Idle, Reload, Die or Hit) and the shooter's isHit
        // flag being cleared.
        return base.IsExit(shoot, state) && !shoot.isHit;
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {
        shoot.Slide();
    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
        shoot.HitStart();
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {
        shoot.HitExit();
    }
}

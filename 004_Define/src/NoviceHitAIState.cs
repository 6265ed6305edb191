/// <summary>
/// AI state for being hit: it starts and ends the shooter's hit reaction, keeps sliding meanwhile,
/// and may move to Idle or Reload.
/// </summary>
public class NoviceHitAIState : NoviceStateBase
{
    public NoviceHitAIState()
    {
        state = NoviceState.Hit;
        stateList.Add(NoviceState.Idle);
        stateList.Add(NoviceState.Reload);
    }

    public override bool IsExit(NoviceShootBase shoot, NoviceState state)
    {
        // Leaving also waits for the shooter's isHit flag to clear.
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

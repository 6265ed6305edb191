using UnityEngine;

/// <summary>
/// Terminal state: no transitions are listed and the state never allows an exit.
/// </summary>
public class NoviceDieAIState : NoviceStateBase
{
    private Collider[] colliders;
    public NoviceDieAIState()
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

    }
    public override void OnStateEnter(NoviceShootBase shoot)
    {
        shoot.OnDieEnter();
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {
        // colliders is never assigned here, so this loop runs only if it has been set elsewhere.
        if (colliders != null)
        {
            foreach (Collider collider in colliders)
            {
                collider.enabled = false;
            }
        }
        shoot.animator.SetBool("Die", false);
    }
}

/*
 * Starting state with no behaviour of its own. It only adds Move, Aim, Reload and Skill as exits
 * on top of the inherited Die and Hit.
 */
using UnityEngine;

public class NoviceNoneState : NoviceStateBase
{
    public NoviceNoneState()
    {
        state = NoviceState.None;
        stateList.Add(NoviceState.Move);
        stateList.Add(NoviceState.Aim);
        stateList.Add(NoviceState.Reload);
        stateList.Add(NoviceState.Skill);
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {
    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {
    }
}

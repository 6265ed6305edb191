/*
 * Keeps one state object per NoviceState key and drives whichever one is current. States are
 * registered once, a start state is picked with SetCurrentState, and ExecuteState runs the current
 * state each time it is called. ChangeNoviceState moves only when the current state lets go and
 * the target accepts; CompulsionChangeNoviceState skips both checks.
 */
using System.Collections.Generic;
using UnityEngine;

public class NoviceShootManager
{
    private Dictionary<NoviceState, NoviceStateBase> stateDict;
    public NoviceStateBase currentNoviceState { get; private set; }

    public NoviceShootManager()
    {
        stateDict = new Dictionary<NoviceState,NoviceStateBase>();
    }

    public void AddNoviceState(NoviceState state, NoviceStateBase stateBase)
    {
        if (stateDict.ContainsKey(state))
        {
            // The first registration for a key wins; later ones with the same key are ignored.
            return;
        }

        stateDict.Add(state, stateBase);
    }

    public void SetCurrentState(NoviceState state)
    {
        if (!stateDict.ContainsKey(state))
        {
            return;
        }

        currentNoviceState = stateDict[state];
    }

    public NoviceStateBase GetState(NoviceState state)
    {
        // This uses the indexer, so a key that was never registered throws KeyNotFoundException.
        return stateDict[state];
    }

    public bool ChangeNoviceState(NoviceState state, NoviceShootBase shoot)
    {
        // The change fails if no start state has been set, so SetCurrentState must run first.
        if(!stateDict.ContainsKey(state) || currentNoviceState == null)
        {
            return false;
        }

        // Changing to the current state is refused here, while the forced change would exit and
        // re-enter it.
        if (state == currentNoviceState.state)
        {
            return false;
        }

        if(!currentNoviceState.IsExit(shoot, state))
        {
            return false;
        }

        if(!stateDict[state].IsChange(shoot))
        {
            return false;
        }

        // The old state's exit runs before the swap and the new state's enter after it, so the
        // hooks fire in that order.
        currentNoviceState.OnStateExit(shoot);
        currentNoviceState = stateDict[state];
        currentNoviceState.OnStateEnter(shoot);
        return true;
    }

    public bool CompulsionChangeNoviceState(NoviceState state, NoviceShootBase shoot)
    {
        if(currentNoviceState == null || !stateDict.ContainsKey(state))
        {
            return false;
        }

        currentNoviceState.OnStateExit(shoot);
        currentNoviceState = stateDict[state];
        currentNoviceState.OnStateEnter(shoot);
        return true;
    }

    public void ExecuteState(NoviceShootBase shoot)
    {
        if (currentNoviceState != null)
        {
            currentNoviceState.OnExecuteState(shoot);
        }
    }
}

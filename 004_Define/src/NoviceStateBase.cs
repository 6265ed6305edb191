/*
 * Base for tutorial shooter states. Each instance stores its own state id and a list of states it
 * may be left for; both constructors seed that list with Die and Hit. By default IsExit checks
 * that list and IsChange accepts any entry. Subclasses override either check and supply the enter,
 * execute and exit hooks.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class NoviceStateBase
{
    public NoviceState state { get; protected set;}
    protected List<NoviceState> stateList;

    public NoviceStateBase()
    {
        stateList = new List<NoviceState>();
        stateList.Add(NoviceState.Die);
        stateList.Add(NoviceState.Hit);
    }

    public NoviceStateBase(NoviceShootBase shoot)
    {
        stateList = new List<NoviceState>();
        stateList.Add(NoviceState.Die);
        stateList.Add(NoviceState.Hit);
    }

    public void AddNoviceState(NoviceState state)
    {
        // Duplicates are skipped, so each target appears in the list at most once.
        if(stateList.Contains(state))
        {
            return;
        }

        stateList.Add(state);
    }

    public abstract void OnStateEnter(NoviceShootBase shoot);

    public abstract void OnExecuteState(NoviceShootBase shoot);

    public abstract void OnStateExit(NoviceShootBase shoot);

    public virtual bool IsChange(NoviceShootBase shoot)
    {
        return true;
    }

    public virtual bool IsExit(NoviceShootBase shoot, NoviceState state)
    {
        return stateList.Contains(state);
    }
}

/*
 * Bundles a state's enter, update and exit callbacks with the behaviors it may switch to;
 * EnemyStateManager runs the callbacks and calls IsChangeStateToTarget before each switch. Null
 * callbacks are skipped, so a state can leave out any of them.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class EnemyState
{
    private List<EnemyStateManager.EnemyBehavior> transformation;

    public EnemyStateManager.EnemyBehavior currentBehavior { get; set; }

    private Action onEnter;
    private Action onUpdate;
    private Action onExit;

    public EnemyState(Action onEnter, Action onUpdate, Action onExit, params EnemyStateManager.EnemyBehavior[] ebs)
    {
        this.onEnter = onEnter;
        this.onUpdate = onUpdate;
        this.onExit = onExit;
        transformation = new List<EnemyStateManager.EnemyBehavior>();
        // An explicit null for the params leaves the list empty, and the state then allows no
        // target.
        if (ebs != null)
        {
            transformation.AddRange(ebs);
        }
    }

    public void OnStateEnter()
    {
        if (onEnter != null)
        {
            onEnter();
        }
    }

    public void OnStateUpdate()
    {
        if (onUpdate != null)
        {
            onUpdate();
        }
    }

    public void OnStateExit()
    {
        if (onExit != null)
        {
            onExit();
        }
    }

    public bool IsChangeStateToTarget(EnemyStateManager.EnemyBehavior eb)
    {
        return transformation.Contains(eb);
    }
}

/*
 * Finite-state machine for one enemy: each behavior is registered once, one is set as the default,
 * and ExecuteCurrentState runs the current state's update. SetDefaultState must run before
 * ChangeState or ExecuteCurrentState, because both use currentState directly.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyStateManager
{
    public enum EnemyBehavior
    {
        Approach,
        Idle,
        Fire,
        Skill,
        Die,
    }

    private EnemyState _currentState;
    public EnemyState currentState { get { return _currentState; } private set { _currentState = value; } }

    public Dictionary<EnemyBehavior, EnemyState> enemyState;

    public EnemyStateManager()
    {
        enemyState = new Dictionary<EnemyBehavior, EnemyState>();
    }

    public void SetDefaultState(EnemyBehavior eb)
    {
        if (!enemyState.ContainsKey(eb))
        {
            Debug.LogError(eb + " 这个状态不存在");
            return;
        }

        currentState = enemyState[eb];
    }

    public void AddEnemyState(EnemyBehavior eb, EnemyState es)
    {
        if (enemyState.ContainsKey(eb))
        {
            Debug.LogError(eb + "  该状态已经存在");
            return;
        }

        enemyState.Add(eb, es);
        es.currentBehavior = eb;
    }

    public void ChangeState(EnemyBehavior eb)
    {
        // Die skips both the registration check and the transition check, so any state can enter
        // it, but it is still looked up below and must be registered.
        if (!enemyState.ContainsKey(eb) && eb != EnemyBehavior.Die)
        {
            Debug.LogError(eb + "  该Boss没有这个状态");
            return;
        }
        if (!currentState.IsChangeStateToTarget(eb) && eb != EnemyBehavior.Die)
        {
            Debug.LogError(currentState.currentBehavior + " 这个状态不能切换到 " + eb);
            return;
        }

        currentState.OnStateExit();
        currentState = enemyState[eb];
        currentState.OnStateEnter();
    }

    public void ExecuteCurrentState()
    {
        currentState.OnStateUpdate();
    }
}

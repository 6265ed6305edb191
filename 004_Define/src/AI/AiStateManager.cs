/*
 * Runs the novice-guide AI opponent as a state machine. AiStateManager owns one instance of each
 * of six state classes, keyed by AIState, and forwards a per-frame Execute to the current one.
 * Each state reads and drives the shared NoviceGuideAlMove (its operation, shootBehaviour and
 * movement check) and asks the manager for changes; the manager runs the old state's OnStateExit
 * and then the new state's OnStateEnter. Idle picks Move or Aim once a second, Move returns to
 * Idle after a random time, and Aim moves to Fire after a random delay. Fire, Reload and Hit do
 * nothing per frame and leave only when outside code calls Transition.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AI
{
    namespace NoviceAI
    {
        public class AiStateManager
        {
            /// <summary>
            /// Holds the single instance of each state. Transition ignores a key that was never
            /// added, while GetAiStateBase throws for it.
            /// </summary>
            public Dictionary<AIState, AIStateBase> aiBaseDict;
            public AIState currentAiState { get; private set; }
        
            /// <summary>
            /// The object behind currentAiState; Transition updates both together.
            /// </summary>
            private AIStateBase currentAiStateBase;

            private NoviceGuideAlMove aiMove;
        
            /// <summary>
            /// Registers all six states and then enters Idle directly, without an exit call,
            /// because there is no previous state. Idle's OnStateEnter runs here, so its one-second
            /// timer starts at construction rather than at the first Execute.
            /// </summary>
            public AiStateManager(NoviceGuideAlMove aiMove)
            {
                aiBaseDict = new Dictionary<AIState, AIStateBase>();
                this.aiMove = aiMove;
                aiBaseDict.Add(AIState.Idle,new IdleAiState(this));
                aiBaseDict.Add(AIState.Move,new MoveAiState(this));
                aiBaseDict.Add(AIState.Aim,new AimAiState(this));
                aiBaseDict.Add(AIState.Fire,new FireAiState(this));
                aiBaseDict.Add(AIState.Reload,new ReloadAiState(this));
                aiBaseDict.Add(AIState.Hit,new HitAiState(this));
                currentAiState = AIState.Idle;
                currentAiStateBase = aiBaseDict[currentAiState];
                currentAiStateBase.OnStateEnter(aiMove);
            }

            /// <summary>
            /// Ignores a request for the current state or for an unregistered one, and applies no
            /// transition list. currentAiState is set to the target before the old state's
            /// OnStateExit runs, so a Transition to that same target from inside OnStateExit
            /// returns at the equality check. A Transition from inside OnStateEnter, as MoveAiState
            /// makes, runs as a full second transition, because OnStateEnter is this call's last
            /// step.
            /// </summary>
            public void Transition(AIState state)
            {
                if (currentAiState == state)
                {
                    return;
                }
                AIStateBase stateBase;
                if (aiBaseDict.TryGetValue(state, out stateBase))
                {
                    currentAiState = state;
                    currentAiStateBase.OnStateExit(aiMove,state);
                    currentAiStateBase = stateBase;
                    currentAiStateBase.OnStateEnter(aiMove);
                }
            }

            /// <summary>
            /// Uses the indexer, so a state not registered in the constructor throws
            /// KeyNotFoundException rather than returning null.
            /// </summary>
            public AIStateBase GetAiStateBase(AIState aistate)
            {
                return aiBaseDict[aistate];
            }

            /// <summary>
            /// NoviceGuideAlMove.Update calls this only while isEnable is true and aimAtPlayer is
            /// 0.
            /// </summary>
            public void Execute()
            {
                if (currentAiStateBase!=null)
                {
                    currentAiStateBase.ExecuteState(aiMove);
                }
            }
        }

        public abstract class AIStateBase
        {
            /// <summary>
            /// Targets accepted by AIStateBase.Transition, filled by AddTransitionState. Only
            /// Contains reads the list, so duplicate entries change nothing.
            /// </summary>
            protected List<AIState> transitionStateList;
            protected AIState currentAIState;
            

            protected AiStateManager aiStateManager;
            
            public abstract void AddTransitionState();
            public abstract void OnStateEnter(NoviceGuideAlMove aiMove);
            public abstract void ExecuteState(NoviceGuideAlMove aiMove);
            public abstract void OnStateExit(NoviceGuideAlMove aiMove,AIState target);
            
            /// <summary>
            /// The list must exist before AddTransitionState. That virtual call runs from here,
            /// before the subclass constructor body, so currentAIState still has its default value
            /// at that point.
            /// </summary>
            public AIStateBase(AiStateManager manager)
            {
                transitionStateList = new List<AIState>();
                aiStateManager = manager;
                AddTransitionState();
            }

            public AIState CurrentAIState => currentAIState;

            /// <summary>
            /// Forwards to the manager only when the target is in this state's list. The state
            /// classes below call aiStateManager.Transition directly, which skips this filter.
            /// </summary>
            public void Transition(AIState state)
            {
                if (!transitionStateList.Contains(state))
                {
                    return;
                }
                aiStateManager.Transition(state);
            }
        }

        //开枪前的思考状态
        public class IdleAiState : AIStateBase
        {
            float lastTime = 0f;
            /// <summary>
            /// Nothing in this class sets this true. While it is false, ExecuteState returns at
            /// once and Idle holds.
            /// </summary>
            public bool isExecute;
            public IdleAiState(AiStateManager manager) : base(manager)
            {
                currentAIState = AIState.Idle;
                isExecute = false;
            }

            public override void AddTransitionState()
            {
                transitionStateList.Add(AIState.Move);
                transitionStateList.Add(AIState.Aim);
                transitionStateList.Add(AIState.Fire);
                transitionStateList.Add(AIState.Hit);
                transitionStateList.Add(AIState.Reload);
            }

            /// <summary>
            /// Once per second of game time, rolls an integer from 0 to 9. Rolls 0 to 4 choose Move
            /// when aiMove.CanNotMove() returns true; every other case chooses Aim. For example, a
            /// roll of 3 with CanNotMove() false still goes to Aim.
            /// </summary>
            public override void ExecuteState(NoviceGuideAlMove aiMove)
            {
                if (!isExecute)
                {
                    return;
                }
                if (Time.time - lastTime>=1f)
                {
                    lastTime = Time.time;
                    int random = UnityEngine.Random.Range(0, 10);
                    if (random<5 && aiMove.CanNotMove())
                    {
                        aiStateManager.Transition(AIState.Move);
                    }
                    else
                    {
                        aiStateManager.Transition(AIState.Aim);
                    }
                } 
            }

            public override void OnStateEnter(NoviceGuideAlMove aiMove)
            {
                // Resetting the timer on entry makes the first decision wait a full second.
                lastTime=Time.time;
            }

            /// <summary>
            /// Leaving for Fire prepares the shot: it sets aimValue to 50, calls Aim(), and sets
            /// directFire, so FireAiState's SetSliderValue(2) passes even when the slider is not 1.
            /// The cast throws if shootBehaviour is another type. The manager has already set
            /// currentAiState to Fire, so the Transition call here returns at its equality check.
            /// </summary>
            public override void OnStateExit(NoviceGuideAlMove aiMove,AIState target )
            {
                if (target==AIState.Fire)
                {
                    aiMove.shootBehaviour.aimValue = 50;
                    aiMove.shootBehaviour.Aim();
                    ((NoviceGuideAIShoot) aiMove.shootBehaviour).directFire = true;
                    aiStateManager.Transition(AIState.Fire);
                }
            }
        }

        // 移动的状态
        public class MoveAiState : AIStateBase
        {
            private float moveTime;
            //进入该状态的时间
            private float enterTime;
            /// <summary>
            /// True only when OnStateEnter actually set operation.move to 1, so OnStateExit writes
            /// 2 only after a started move.
            /// </summary>
            private bool isMove;
            public MoveAiState(AiStateManager manager) : base(manager)
            {
                currentAIState = AIState.Move;
            }

            public override void AddTransitionState()
            {
                transitionStateList.Add(AIState.Idle);
                transitionStateList.Add(AIState.Hit);
                transitionStateList.Add(AIState.Reload);
            }

            public override void ExecuteState(NoviceGuideAlMove aiMove)
            {

                // A drawn duration of 0 ends the move on the first tick.
                if (Time.time- enterTime >=moveTime)
                {
                    aiStateManager.Transition(AIState.Idle);
                }
            }

            /// <summary>
            /// When aiMove.CanNotMove() returns true, starts moving and draws a float duration from
            /// 0 to 2 seconds. Otherwise it returns to Idle from inside this enter call, leaving
            /// isMove false.
            /// </summary>
            public override void OnStateEnter(NoviceGuideAlMove aiMove)
            {
                isMove = false;
                if (aiMove.CanNotMove())
                {
                    isMove = true;
                    aiMove.operation.move = 1;
                    enterTime = Time.time;
                    moveTime = UnityEngine.Random.Range(0f, 2);
                }
                else
                {
                    aiStateManager.Transition(AIState.Idle);
                }
            }

            public override void OnStateExit(NoviceGuideAlMove aiMove, AIState target)
            {
                // Exits to Hit or Reload leave operation.move unchanged.
                if (target==AIState.Idle && isMove)
                {
                    aiMove.operation.move = 2;
                }
            }
        }

        // 瞄准的状态 
        public class AimAiState : AIStateBase
        {
            private float aimTime;
            //进入该状态的时间
            private float enterTime;
            public AimAiState(AiStateManager manager) : base(manager)
            {
                currentAIState = AIState.Aim;
            }

            public override void AddTransitionState()
            {
                transitionStateList.Add(AIState.Fire); 
                transitionStateList.Add(AIState.Hit);  
                transitionStateList.Add(AIState.Reload);
            }

            public override void ExecuteState(NoviceGuideAlMove aiMove)
            {
                // The Fire request does not return early, so the aim adjustment below still runs
                // in the same frame. aimValue changes by 10 per second, falling while the left
                // player is at or above this unit and rising otherwise; at a deltaTime of 0.02
                // that is 0.2 per frame.
                if (Time.time- enterTime >=aimTime)
                {
                    aiStateManager.Transition(AIState.Fire);
                }
                if (GameController.Instance.leftPlayer.transform.position.y >= aiMove.transform.position.y)
                {
                    aiMove.shootBehaviour.aimValue -= 10 * Time.deltaTime;
                }
                else
                {
                    aiMove.shootBehaviour.aimValue += 10 * Time.deltaTime;
                }
            }

            public override void OnStateEnter(NoviceGuideAlMove aiMove)
            { 
                // Through NoviceGuideAIShoot.SetSliderValue, value 1 takes effect only when the
                // slider is 0; after that, FixedUpdate calls Aim every step.
                aiMove.shootBehaviour.SetSliderValue(1);
                aimTime = UnityEngine.Random.Range(0f, 1.5f);
                enterTime = Time.time;
            }

            public override void OnStateExit(NoviceGuideAlMove aiMove, AIState target)
            {
                
            }
        }

        //发射子弹
        public class FireAiState : AIStateBase
        {
            public FireAiState(AiStateManager manager) : base(manager)
            {
                currentAIState = AIState.Fire;
                // AddTransitionState has already added Reload, so the list holds it twice;
                // Contains gives the same answer either way.
                transitionStateList.Add(AIState.Reload);
            }

            public override void AddTransitionState()
            {
                transitionStateList.Add(AIState.Idle);
                transitionStateList.Add(AIState.Reload);
                transitionStateList.Add(AIState.Hit);
            }

            public override void ExecuteState(NoviceGuideAlMove aiMove)
            {
                
            }

            public override void OnStateEnter(NoviceGuideAlMove aiMove)
            {
                // Succeeds when the slider is 1 or directFire was set by Idle's exit, and the next
                // FixedUpdate then fires. directFire is cleared right after, so only this one
                // request skips the slider check.
                aiMove.shootBehaviour.SetSliderValue(2);
                ((NoviceGuideAIShoot) aiMove.shootBehaviour).directFire = false;
            }

            public override void OnStateExit(NoviceGuideAlMove aiMove, AIState target)
            {
                
            }
        }

        //装弹的状态
        public class ReloadAiState : AIStateBase
        {
            public ReloadAiState(AiStateManager manager) : base(manager)
            {
                currentAIState = AIState.Reload;
            }

            public override void AddTransitionState()
            {
                transitionStateList.Add(AIState.Idle);
                transitionStateList.Add(AIState.Hit);
            }
            /// <summary>
            /// Empty; Reload lasts until outside code, such as NoviceGuideAIShoot.InIdle,
            /// transitions away.
            /// </summary>
            public override void ExecuteState(NoviceGuideAlMove aiMove)
            {
            }

            public override void OnStateEnter(NoviceGuideAlMove aiMove)
            {
            }

            public override void OnStateExit(NoviceGuideAlMove aiMove, AIState target)
            {
            }
        }

        //受击的状态
        public class HitAiState : AIStateBase
        {
            public HitAiState(AiStateManager manager) : base(manager)
            {
                currentAIState = AIState.Hit;
            }

            public override void AddTransitionState()
            {
                transitionStateList.Add(AIState.Idle);
                transitionStateList.Add(AIState.Reload);
            }

            /// <summary>
            /// Empty; Hit lasts until outside code, such as NoviceGuideAIShoot.InIdle, transitions
            /// away.
            /// </summary>
            public override void ExecuteState(NoviceGuideAlMove aiMove)
            {
            }

            public override void OnStateEnter(NoviceGuideAlMove aiMove)
            {
            }

            public override void OnStateExit(NoviceGuideAlMove aiMove, AIState target)
            {
            }
        }
    }
}

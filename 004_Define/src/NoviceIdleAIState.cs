/*
 * Idle state of the tutorial AI, whose behavior depends on the current tutorial step. In step 10
 * it waits for the skill overlay click, in step 15 it makes two timed aims and then shows the
 * step's dialog, and in step 17 it chooses at random between moving and aiming. Its fields live on
 * the state object, so they persist across entries into Idle.
 */
using UnityEngine;

public class NoviceIdleAIState:NoviceStateBase
{
    private bool step10Init;
    private float step10Timer;
    private float step15Timer;
    private float step15headCount;

    public NoviceIdleAIState()
    {
        state = NoviceState.Idle;
        stateList.Add(NoviceState.Move);
        stateList.Add(NoviceState.Aim);
        stateList.Add(NoviceState.Reload);
        step10Init = false;
        step15headCount = 0;
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {
        int stepIndex=NoviceController.Instance.noviceStepManager.currentStepIndex;
        switch (stepIndex)
        {
            case 10:
                OnStep10State(shoot);
                break;
            case 15:
                OnStep15State(shoot);
                break;
            case 17:
                OnStep17State(shoot);
                break;
            default:
                // In other steps the AI stays idle without sliding or recovering energy.
                return;
        }
        
        shoot.Slide();
        shoot.RecoveryEnergy();
    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
        shoot.OnIdleEnter();
        int stepIndex=NoviceController.Instance.noviceStepManager.currentStepIndex;
        switch (stepIndex)
        {
            case 10:
                OnStep10Init(shoot);
                break;
            case 15:
                OnStep15Init(shoot);
                break;
            default:
                break;
        }
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {
    }
    
    
    private void OnStep10Init(NoviceShootBase shoot)
    {
        step10Timer = 0;
    }

    private void OnStep10State(NoviceShootBase shoot)
    {
        if (!step10Init)
        {
            // Step 10's first aim needs one second of time counted only on frames where the
            // overlay reports a click.
            if (NoviceController.Instance.noviceSkillBlackBg.isClick)
            {
                step10Timer += Time.deltaTime;
            }

            if (step10Timer >= 1f)
            {
                step10Init = true;
                shoot.ChangeCurrentState(NoviceState.Aim);
            }
        }
        else
        {
            // After that first aim, each entry into Idle resets the timer, so the AI aims again
            // after 0.7 s.
            step10Timer += Time.deltaTime;
            if (step10Timer >= 0.7f)
            {
                shoot.ChangeCurrentState(NoviceState.Aim);
            }
        }
    }

    private void OnStep15Init(NoviceShootBase shoot)
    {
        // Entering Idle after the second timed aim shows the step 15 dialog; step15headCount only
        // ever holds whole numbers, so the float comparison with 2 holds.
        if (step15headCount == 2)
        {
            NoviceStep15 noviceStep15 = NoviceController.Instance.noviceStepManager.currentNoviceStep as NoviceStep15;
            if (noviceStep15 == null)
            {
                Debug.LogError("当前新手步骤不是第15步");
                return;
            }

            noviceStep15.DialogShow();
        }else if (step15headCount < 2)
        {
            step15Timer = 0;
        }
    }

    private void OnStep15State(NoviceShootBase shoot)
    {
        
        if (step15headCount >= 2)
        {
            return;
        }

        step15Timer += Time.deltaTime;
        if (step15Timer >= 0.5f)
        {
            step15headCount++;
            shoot.ChangeCurrentState(NoviceState.Aim);
        }   
    }

    private void OnStep17State(NoviceShootBase shoot)
    {
        if (NoviceController.Instance.tips.isShow)
        {
            return;
        }

        // With isCanMove at 0, the AI moves on a roll of 0.5 or below if it has energy, and aims
        // otherwise; in every other case it aims.
        if (shoot.isCanMove == 0)
        {
            float random = UnityEngine.Random.Range(0f, 1f);
            if (random <= 0.5f && shoot.currentEnergy > 0)
            {
                shoot.ChangeCurrentState(NoviceState.Move);
            }
            else
            {
                shoot.ChangeCurrentState(NoviceState.Aim);
            }
        }
        else
        {
            shoot.ChangeCurrentState(NoviceState.Aim);
        }
    }
}

/*
 * Move state of the tutorial AI: every frame it moves, slides and recovers energy. In tutorial
 * step 17 it also rolls every 1.5 s to go idle, keep moving or aim. Entering resets the step 17
 * timer before the shooter's move setup, and leaving runs the shooter's move exit handler.
 */
using UnityEngine;

public class NoviceMoveAIState:NoviceStateBase
{
    private float step17timer;
    
    public NoviceMoveAIState()
    {
        state=NoviceState.Move;
        stateList.Add(NoviceState.Aim);
        stateList.Add(NoviceState.Idle);
    }

    public override bool IsChange(NoviceShootBase shoot)
    {
        return shoot.isCanMove == 0;
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {
        int stepIndex=NoviceController.Instance.noviceStepManager.currentStepIndex;
        switch (stepIndex)
        {
            case 17:
                OnStep17State(shoot);
                break;
            default:
                break;
        }
            
        shoot.Move();
        shoot.Slide();
        shoot.RecoveryEnergy();
    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
        int stepIndex=NoviceController.Instance.noviceStepManager.currentStepIndex;
        switch (stepIndex)
        {
            case 17:
                OnStep17Init(shoot);
                break;
            default:
                break;
        }
        shoot.OnMoveEnter();
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {
        shoot.OnMoveExitClick();
    }

    void OnStep17Init(NoviceShootBase shoot)
    {
        step17timer = 0f;
    }
    
    void OnStep17State(NoviceShootBase shoot)
    {
        step17timer += Time.deltaTime;
        if (step17timer < 1.5f)
        {
            return;
        }

        step17timer = 0f;
        // The roll splits 25% Idle (0.25 or below), 25% keep moving (above 0.25 up to 0.5) and 50%
        // Aim; the timer is reset first, so the next roll comes 1.5 s later.
        float random = UnityEngine.Random.Range(0f, 1f);
        if (random <= 0.25f)
        {
            shoot.ChangeCurrentState(NoviceState.Idle);    
        }
        else if (random > 0.25f && random <= 0.5f)
        {
            return;
        }
        else
        {
            shoot.ChangeCurrentState(NoviceState.Aim);   
        }
    }
}

/*
 * Controls the novice-guide AI's gun on top of ShootBehaviour. A slider value of 1 makes
 * FixedUpdate aim every physics step, and 2 makes it fire once and reset to 0; SetSliderValue
 * gates which changes are allowed. While aimAtPlayer is 2 and the AI is Idle, Update runs its own
 * aim sweep and fires when a ray finds a target. The InIdle, Hit and PrepareReload overrides push
 * matching transitions into the shared AiStateManager. Damage reports tutorial progress to
 * NoviceGuideController and keeps the unit alive outside the Fight and Buff steps.
 */
using System.Collections;
using UnityEngine;

public class NoviceGuideAIShoot : ShootBehaviour
{
    private NoviceGuideAlMove noviceGuideAIMove;

    /// <summary>
    /// Set by IdleAiState when leaving for Fire and cleared by FireAiState on entry; while it is
    /// true, a request for slider value 2 passes from any value.
    /// </summary>
    public bool directFire;
    private bool firstInIdle = true;

    private void Start()
    {
        directFire = false;
        OnStart();
        noviceGuideAIMove = (NoviceGuideAlMove)moveBehaviour;
    }

    IEnumerator DisableAnimator()
    {
        yield return new WaitForSeconds(0.1f);
        animator.enabled = false;
    }

    protected override void Update()
    {
        base.Update();
        // In sweep mode, aims and moves aimValue at 20 per second. It then casts an unlimited ray
        // along firePoint's right axis, and a collider tagged Body or Barrier triggers the shot
        // and sets aimAtPlayer to 1. Value 1 stops this sweep and the state-machine tick until
        // InIdle sets aimAtPlayer back to 2.
        if (noviceGuideAIMove.aimAtPlayer == 2 && noviceGuideAIMove.aiStateManager.currentAiState==AI.AIState.Idle)
        {
            SetSliderValue(1);
            if (GameController.Instance.leftPlayer.transform.position.y > moveBehaviour.transform.position.y)
            {
                aimValue -= 20 * Time.deltaTime;

            }
            else
            {
                aimValue += 20 * Time.deltaTime;
            }

            RaycastHit hit;
            if (Physics.Raycast(firePoint.position, firePoint.right.normalized, out hit))
            {
                if (hit.collider.CompareTag("Body") || hit.collider.CompareTag("Barrier"))
                {
                    SetSliderValue(2);
                    noviceGuideAIMove.SetAimAtPlayer(1);
                }
            }
        }
    }

    protected override void FixedUpdate()
    {
        base.FixedUpdate();
        if (slider == 1)
        {
            Aim();
        }
        
        // The slider is reset to 0 in the same step, so each shot needs a new 1-then-2 sequence or
        // directFire.
        if (slider == 2)
        {
            Fire();
            slider = 0;
            aimLine.SetActive(false);
        }
    }

    /// <summary>
    /// 0 is always accepted, and 1 only from 0. 2 is accepted only from 1 or with directFire;
    /// otherwise the slider drops to 0, so with slider 0 and no directFire a request for 2 leaves
    /// 0. Any other value is stored unchecked.
    /// </summary>
    public override void SetSliderValue(int slider)
    {
        switch (slider)
        {
            case 0:
                break;
            case 1:
            {
                if (this.slider != 0)
                {
                    return;
                }
                break;
            }

            case 2:
            {
                if (this.slider != 1 && !directFire)
                {
                    this.slider = 0;
                    return;
                }
                break;
            }
        }
        this.slider = slider;
    }
    
    /// <summary>
    /// Every return to idle forces the state machine to Idle, and when a sweep shot had set
    /// aimAtPlayer to 1, sweeping resumes.
    /// </summary>
    protected override void InIdle()
    {
        base.InIdle();
        noviceGuideAIMove.aiStateManager.Transition(AI.AIState.Idle);
        if (noviceGuideAIMove.aimAtPlayer == 1)
        {
            noviceGuideAIMove.SetAimAtPlayer(2);
        }
    }

    public override void Hit()
    {
        base.Hit();
        noviceGuideAIMove.aiStateManager.Transition(AI.AIState.Hit);
    }

    public override void PrepareReload()
    {
        base.PrepareReload();
        noviceGuideAIMove.aiStateManager.Transition(AI.AIState.Reload);
    }

    /// <summary>
    /// Outside the Fight and Buff steps, each hit costs a fixed 3 and HP cannot fall below 1; for
    /// example, HP 2 becomes -1 and is raised to 1. In those two steps the damage is truncated, so
    /// 7.9 becomes 7. Fire2 is reported on every call, and Fire3 only for head hits that do not
    /// kill.
    /// </summary>
    public override void OnTakeDamage(float damage, bool ishit, bool ishead, bool igonre)
    {
        int safeDamage;
        if (NoviceGuideController.Instance.CurrentStep == NoviceGuideController.NoviceStep.Fight || NoviceGuideController.Instance.CurrentStep == NoviceGuideController.NoviceStep.Buff)
        {
            safeDamage = (int)damage;
        }
        else
        {
            safeDamage = 3;
        }
        
        NoviceGuideController.Instance.StepExecute(NoviceGuideController.NoviceStep.Fire2);
        currnetHp -= safeDamage;
        if (currnetHp <=0 && NoviceGuideController.Instance.CurrentStep != NoviceGuideController.NoviceStep.Buff && NoviceGuideController.Instance.CurrentStep != NoviceGuideController.NoviceStep.Fight)
        {
            currnetHp = 1;
        }

        haemalStrand.ReduceHaemal(currnetHp, hp);
        UiController.Instance.DisplayDataShow(operation.isLeft, headSpine.position, "-" + safeDamage, 0.6f);
        if (currnetHp <= 0)
        {
            Die();
        }
        else
        {
            if (ishead)
            {
                NoviceGuideController.Instance.StepExecute(NoviceGuideController.NoviceStep.Fire3);
                SoundManager.instance.Play(heroSkin.HeadHitSound);
            }
            if (ishit)
            {
                Hit();
            }
        }
    }

    public override void Die()
    {
        // Skips everything when isDie is already set; otherwise it dies and reports the Buff step.
        if (isDie)
        {
            return;
        }
        base.Die();
        NoviceGuideController.Instance.StepExecute(NoviceGuideController.NoviceStep.Buff);
    }
    
    public override void GetAimSliderValue(float value)
    {
    }

    public override void OnSliderDown()
    {
    }

    public override void OnSliderUp()
    {
    }
}

/*
 * Drives the AI shooter's aim during the tutorial, with separate behaviour for tutorial steps 10,
 * 15 and 17, read from the step manager on entry. Each frame the step logic may switch the shooter
 * to Fire. Then the shooter's own aim, move, slide and energy routines run. The step routines
 * steer by comparing the shooter's height with the left player's. They decide to fire from
 * raycasts along the fire point's right axis, from timers, or when the aim value stops changing.
 */
using UnityEngine;

public class NoviceAimAIState : NoviceStateBase
{
    private int step;

    private float step10AimSpeed;
    private int step10AimCount;
    private float step10timer;
    private bool step10IsAim;
    private float step10lastAimValue;
    private int step10LayerMask;

    private float step15headCount;
    private float step15WaitTimer;

    private float step17lastAimValue;
    private float step17Timer;
    private bool step17isAim;
    private float step17AimTime;
    private float step17AimTimer;

    public NoviceAimAIState()
    {
        state = NoviceState.Aim;
        stateList.Add(NoviceState.Fire);
    }

    public override bool IsChange(NoviceShootBase shoot)
    {
        // Aiming is allowed with a bullet capacity of -1 or with at least one bullet loaded.
        return shoot.bulletCapacity == -1 || shoot.currentBullet > 0;
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {
        switch (step)
        {
            case 10:
                OnStep10(shoot);
                break;
            case 15:
                OnStep15(shoot);
                break;
            case 17:
                OnStep17(shoot);
                break;
            default:
                break;
        }
        // These run every frame whatever the step, including steps with no branch above.
        shoot.Aim();
        shoot.Move();
        shoot.Slide();
        shoot.RecoveryEnergy();
    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
        // The step is captured once on entry, so a step change while aiming takes effect only on
        // the next entry.
        step = NoviceController.Instance.noviceStepManager.currentStepIndex;
        switch (step)
        {
            case 10:
                OnStep10Init(shoot);
                break;
            case 15:
                OnStep15Init(shoot);
                break;
            case 17:
                OnStep17Init(shoot);
                break;
        }
        shoot.AimEnter();
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {

    }

    #region 第十步
    private void OnStep10Init(NoviceShootBase shoot)
    {
        step10IsAim = true;
        step10AimSpeed = 10;
        step10timer = -1;
        step10AimCount = 0;
        step10lastAimValue = -1;
        // Together with the inversion below, this selects every layer except Bullet, so the
        // step-10 ray is not stopped by bullets in flight.
        step10LayerMask = 1 << LayerMask.NameToLayer("Bullet");
        step10LayerMask = ~step10LayerMask;
    }

    private void OnStep10(NoviceShootBase shoot)
    {
        // Aim stays frozen while the sniper tip is on screen.
        if (NoviceController.Instance.sniperTips.isShow)
            return;
        if (step10IsAim)
        {
            step10IsAim = true;
            // Players within 0.5 units of height are already lined up, so the shooter fires at
            // once.
            if (Mathf.Abs(NoviceController.Instance.leftPlayer.transform.position.y - NoviceController.Instance.rightPlayer.transform.position.y) <= 0.5f)
            {
                shoot.ChangeCurrentState(NoviceState.Fire);
                return;
            }
        }

        // -1 marks the scanning phase; once the timer is set to 0 the shooter stops steering and
        // only waits.
        if (step10timer == -1)
        {
            RaycastHit hit;
            Physics.Raycast(shoot.firePoint.position, shoot.firePoint.right.normalized, out hit, 20, step10LayerMask);
            if (hit.collider != null && hit.collider.CompareTag("Body"))
            {
                // The first frame the ray touches a Body only counts it; the second such frame
                // starts a 0.3 s delay before firing.
                if (step10AimCount == 1)
                {
                    step10timer = 0;
                    return;
                }
                else
                {
                    step10AimCount += 1;
                }
            }
            // Below the left player the aim is driven with -1, otherwise with +1, at speed 10.
            if (shoot.transform.position.y < NoviceController.Instance.leftPlayer.transform.position.y)
            {
                shoot.SetAimValue(-1, step10AimSpeed);
            }
            else
            {
                shoot.SetAimValue(1, step10AimSpeed);
            }
            //如果旋转到极值的话,直接发射
            if (step10lastAimValue == shoot.aimValue)
            {
                shoot.ChangeCurrentState(NoviceState.Fire);
            }
            step10lastAimValue = shoot.aimValue;
        }
        else
        {
            step10timer += Time.deltaTime;

            // Fires 0.3 s after the second Body hit, about 18 frames at 60 fps.
            if (step10timer >= 0.3f)
            {
                shoot.ChangeCurrentState(NoviceState.Fire);
            }
        }
    }
    #endregion

    #region 第十五步
    private void OnStep15Init(NoviceShootBase shoot)
    {
        step15WaitTimer = 0;
    }

    private void OnStep15(NoviceShootBase shoot)
    {
        step15WaitTimer += Time.deltaTime;
        // Half a second passes after entry before any head check.
        if (step15WaitTimer < 0.5f)
            return;
        // OnStep15Init does not clear the head count, so at most two head-triggered shots happen
        // across all entries to this step.
        if (step15headCount >= 2)
            return;
        RaycastHit hit;
        // No layer mask here, so the first collider on the ray decides, whatever its layer.
        Physics.Raycast(shoot.firePoint.position, shoot.firePoint.right.normalized, out hit, 20);
        if (hit.collider != null && hit.collider.CompareTag("Head"))
        {
            step15headCount += 1;
            shoot.ChangeCurrentState(NoviceState.Fire);
            return;
        }
        if (shoot.transform.position.y < NoviceController.Instance.leftPlayer.transform.position.y)
        {
            shoot.SetAimValue(-1, 30);
        }
        else
        {
            shoot.SetAimValue(1, 30);
        }
    }
    #endregion


    #region 第十七步
    private void OnStep17Init(NoviceShootBase shoot)
    {
        step17Timer = 0;
        step17isAim = false;
        step17AimTime = 0;
        step17AimTimer = 0;
        step17lastAimValue = -1;
        shoot.OnMoveExitClick();
    }

    private void OnStep17(NoviceShootBase shoot)
    {
        step17Timer += Time.deltaTime;
        // Once locked on, the shooter keeps steering but fires after a random delay of 0 to 0.3 s.
        if (step17isAim)
        {
            step17AimTimer += Time.deltaTime;
            if (step17AimTimer >= step17AimTime)
            {
                shoot.ChangeCurrentState(NoviceState.Fire);
                return;
            }
        }
        else
        {
            RaycastHit hit;
            Physics.Raycast(shoot.firePoint.position, shoot.firePoint.right.normalized, out hit, 20);
            if (hit.collider != null)
            {
                if (hit.collider.CompareTag("Head") || hit.collider.CompareTag("Body"))
                {
                    step17isAim = true;
                    // Each lock-on draws a fresh delay, so shot timing varies.
                    step17AimTime = UnityEngine.Random.Range(0f, 0.3f);
                }
            }
        }
        // Steering continues at speed 20 every frame, even during the delay.
        if (shoot.transform.position.y < NoviceController.Instance.leftPlayer.transform.position.y)
        {
            shoot.SetAimValue(-1, 20);
        }
        else
        {
            shoot.SetAimValue(1, 20);
        }
        //如果旋转到极值的话,直接发射
        if (step17lastAimValue == shoot.aimValue)
        {
            shoot.ChangeCurrentState(NoviceState.Fire);
        }
        step17lastAimValue = shoot.aimValue;
        if (step17Timer < 1.5f)
            return;
        step17Timer = 0;
    }
    #endregion
}

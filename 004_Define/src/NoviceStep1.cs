/*
 * First tutorial step. It spawns the revolver hero and advances after a two-second coroutine run
 * on the controller; it does no per-frame work.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NoviceStep1 : NoviceStepBase
{
    public NoviceStep1(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        stepIndex = 1;
    }


    public override void StartExecute()
    {
        NoviceShoot shoot = noviceController.GenerateHero("Revolver");
        noviceController.StartCoroutine(waitEffect());
    }

    IEnumerator waitEffect()
    {
        yield return new WaitForSeconds(2f);
        ExecuteNextStep();
    }

    public override void OnStepExit()
    {
    }

    public override void ExecuteStep()
    {
    }
}

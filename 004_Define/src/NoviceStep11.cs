/*
 * Hides the skill button's finger hint and waits on a sniper tip; dismissing the tip advances to
 * the next step.
 */
using UnityEngine;

public class NoviceStep11 : NoviceStepBase
{
    public NoviceStep11(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        stepIndex = 11;
    }

    public override void StartExecute()
    {
        noviceController.skillButton.HideFinger();

        noviceController.sniperTips.TipsShow(delegate
        {
            ExecuteNextStep();
        }, Multilingual.GetLanguage("Novice_SniperTips_11"));
    }

    public override void OnStepExit()
    {
    }

    public override void ExecuteStep()
    {
    }
}

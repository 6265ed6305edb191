/*
 * Shows the remember backdrop; when its callback fires, the step hides the backdrop and advances.
 */
using UnityEngine;

public class NoviceStep14 : NoviceStepBase
{
    public NoviceStep14(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        stepIndex = 14;
    }

    public override void StartExecute()
    {
        noviceController.noviceRemberBlackBg.Show(delegate ()
        {
            noviceController.noviceRemberBlackBg.Hide();
            ExecuteNextStep();
        });
    }

    public override void OnStepExit()
    {
    }

    public override void ExecuteStep()
    {
    }
}

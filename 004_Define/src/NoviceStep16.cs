/*
 * Shows a speech bubble to the left of the left player's head, together with the common button.
 * After the bubble's callback fires, either a click or 5 seconds of waiting advances the step.
 * OnStepExit hides the bubble and the button and removes all button listeners.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

public class NoviceStep16 : NoviceStepBase
{
    float timer;
    bool isTiming;
    public NoviceStep16(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        stepIndex = 16;
    }

    public override void StartExecute()
    {
        // The flag and timer are reset on every start, so a repeated run waits the full 5 seconds
        // again.
        isTiming = false;
        timer = 0;
        noviceController.commonBtn.gameObject.SetActive(true);
        noviceController.dialog.TextShow(Multilingual.GetLanguage("Novice_Bubble_16"), noviceController.leftPlayer.headSpine.position - new Vector3(1, 0, 0), delegate
        {
            isTiming = true;
            noviceController.commonBtn.buttonClick.AddListener(ExecuteNextStep);
        });
    }

    public override void OnStepExit()
    {
        noviceController.dialog.gameObject.SetActive(false);
        noviceController.commonBtn.gameObject.SetActive(false);
        noviceController.commonBtn.buttonClick.RemoveAllListeners();
    }

    public override void ExecuteStep()
    {
        if (!isTiming)
        {
            return;
        }
        timer += Time.deltaTime;
        if (timer >= 5)
        {
            ExecuteNextStep();
        }
    }
}

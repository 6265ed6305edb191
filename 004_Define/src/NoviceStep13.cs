/*
 * Shows a speech bubble to the right of the right player's head, together with the common button.
 * After the bubble's callback fires, either a click or 5 seconds of waiting advances the step.
 * OnStepExit hides the bubble and the button and removes all button listeners.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

public class NoviceStep13 : NoviceStepBase
{
    float timer;
    bool isTiming;
    public NoviceStep13(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        isTiming = false;
        timer = 0;
        stepIndex = 13;
    }

    public override void StartExecute()
    {
        noviceController.commonBtn.gameObject.SetActive(true);
        noviceController.dialog.TextShow(Multilingual.GetLanguage("Novice_Bubble_13"), noviceController.rightPlayer.headSpine.position + new Vector3(1, 0, 0), delegate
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
        // The 5-second wait only starts once the bubble callback sets isTiming, so the timer stays
        // at 0 while the text is still showing.
        if(!isTiming)
        {
            return;
        }
        timer += Time.deltaTime;
        if(timer >= 5)
        {
            ExecuteNextStep();
        }
    }
}

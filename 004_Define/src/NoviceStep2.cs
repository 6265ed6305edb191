/*
 * Greeting bubble to the left of the left player's head. After the bubble's callback fires, a
 * click on the common button advances the step, and OnStepExit hides the bubble and the button and
 * removes all button listeners.
 */
using UnityEngine;

public class NoviceStep2 : NoviceStepBase
{
    float timer;
    public NoviceStep2(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        timer = 0;
        stepIndex = 2;
    }

    public override void StartExecute()
    {
        timer = 0;
        noviceController.commonBtn.gameObject.SetActive(true);
        noviceController.dialog.TextShow(Multilingual.GetLanguage("Novice_Bubble_2"), noviceController.leftPlayer.headSpine.position - new Vector3(1, 0, 0), delegate
        {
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
        // This timer starts counting from StartExecute, not from the bubble callback, so the step
        // advances 4 seconds in even if the text is still showing.
        timer += Time.deltaTime;
        if(timer >= 4)
        {
            ExecuteNextStep();
        }
    }
}

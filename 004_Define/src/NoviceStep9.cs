/*
 * Tutorial step 9 shows the shared button at once and, after one second, a bubble beside the left
 * player's head. It advances after six seconds, or earlier on a button press, which is bound once
 * the bubble's callback runs.
 */
using DG.Tweening;
using UnityEngine;

public class NoviceStep9 : NoviceStepBase
{
    private bool isDialogShow;
    private float timer;
    public NoviceStep9(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        stepIndex = 9;

        isDialogShow = false;
        timer = 0;
    }

    public override void StartExecute()
    {
        noviceController.commonBtn.gameObject.SetActive(true);
       
    }

    public override void OnStepExit()
    {
        noviceController.dialog.gameObject.SetActive(false);
        noviceController.commonBtn.gameObject.SetActive(false);
        noviceController.commonBtn.buttonClick.RemoveAllListeners();
    }

    public override void ExecuteStep()
    {
        // Counts from the first ExecuteStep call, not from StartExecute.
        timer += Time.deltaTime;

        if (timer >= 1)
        {
            // The flag keeps the bubble from being shown again on every later frame past one
            // second.
            if (!isDialogShow)
            {
                isDialogShow = true;
                noviceController.dialog.TextShow(Multilingual.GetLanguage("Novice_Bubble_9"), noviceController.leftPlayer.headSpine.position + new Vector3(-1, 0, 0), delegate { noviceController.commonBtn.buttonClick.AddListener(ExecuteNextStep); });
            }
        }

        // Six seconds in all, five after the bubble appears.
        if (timer >= 6)
        {
            ExecuteNextStep();
        }
    }
}

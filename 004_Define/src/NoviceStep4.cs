/*
 * Movement step. It shows the move button and a one-second tip, then opens the operation panel and
 * hands this step to the right tower's bottle. OnStepExit reports New_Step_1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NoviceStep4 : NoviceStepBase
{
    private NoviceBottle bottle;

    public NoviceStep4(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        // The bottle is looked up in the constructor, so the right tower and its NoviceAiTower
        // must already exist when this step is created.
        bottle = controller.rightTower.GetComponent<NoviceAiTower>().bottle;
        stepIndex = 4;
    }

    public override void StartExecute()
    {
        noviceController.moveButton.gameObject.SetActive(true);
        noviceController.StartCoroutine(TipsShow());
    }

    IEnumerator TipsShow()
    {
        noviceController.tips.TipsShow(Multilingual.GetLanguage("Novice_Tips_4"));
        yield return new WaitForSeconds(1f);
        noviceController.tips.TipsHide();
        noviceController.playerOperationPanel.gameObject.SetActive(true);
        noviceController.playerOperationPanel.TipPanelShow();

        bottle.noviceStep = this;
        bottle.ExecuteStep();
    }

    public override void OnStepExit()
    {
        Send(DataServerMessage.NewPlayerCode.New_Step_1, null);
    }

    public override void ExecuteStep()
    {
    }
}

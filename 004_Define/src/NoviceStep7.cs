/*
 * Tutorial step 7 shows the shared button and a bubble one unit left of the left player's head.
 * After the bubble's callback, either a button press or five seconds of waiting advances to step
 * 8.
 */
using UnityEngine;

public class NoviceStep7 : NoviceStepBase
{

    //----------方式1开始计时-----------------------
    private bool isTiming;                      
    private float timer;
    public NoviceStep7(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        stepIndex = 7;
        isTiming = false;
        timer = 0;
    }

    public override void StartExecute()
    {
        noviceController.commonBtn.gameObject.SetActive(true);
        noviceController.dialog.TextShow(Multilingual.GetLanguage("Novice_Bubble_7"), noviceController.leftPlayer.headSpine.position+new Vector3(-1,0,0), delegate
        {
            isTiming = true;
            noviceController.commonBtn.buttonClick.AddListener(ExecuteNextStep);
        });
    }

    public override void OnStepExit()
    {
        noviceController.dialog.gameObject.SetActive(false);
        noviceController.commonBtn.gameObject.SetActive(false);
        // Clearing listeners keeps the shared button from calling this step's ExecuteNextStep in
        // later steps.
        noviceController.commonBtn.buttonClick.RemoveAllListeners();
    }

    public override void ExecuteStep()
    {
        // Counting starts only after the bubble callback.
        if (!isTiming) return;
        timer += Time.deltaTime;
        if (timer >= 5)
        {
            ExecuteNextStep();
        }
    }
}

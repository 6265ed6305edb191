/*
 * Tutorial step 6 spawns the "Revolver" AI opponent, waits two seconds, then shows the shared
 * button and a speech bubble one unit right of the right player's head. Once the bubble's callback
 * runs, either a button press or five seconds of waiting advances to step 7.
 */
using System.Collections;
using UnityEngine;

public class NoviceStep6 : NoviceStepBase
{
    //----------方式1开始计时-----------------------
    private bool isTiming;                      
    private float timer;
    public NoviceStep6(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        stepIndex = 6;
        isTiming = false;
        timer = 0;
    }

    public override void StartExecute()
    {
        // Runs through the controller's StartCoroutine, because this step class is not a
        // MonoBehaviour.
        noviceController.StartCoroutine( CreateAI());
    }

    private IEnumerator CreateAI()
    {
        noviceController.GenerateAI("Revolver");
        yield return new WaitForSeconds(2);
        noviceController.commonBtn.gameObject.SetActive(true);
        noviceController.dialog.TextShow(Multilingual.GetLanguage("Novice_Bubble_6"), noviceController.rightPlayer.headSpine.position+new Vector3(1,0,0), delegate
        {
            isTiming = true;
            noviceController.commonBtn.buttonClick.AddListener(ExecuteNextStep);
        });
    }

    public override void OnStepExit()
    {
        noviceController.dialog.gameObject.SetActive(false);
        noviceController.commonBtn.gameObject.SetActive(false);
        // Removing the listeners stops the shared button from calling this step's ExecuteNextStep
        // during later steps.
        noviceController.commonBtn.buttonClick.RemoveAllListeners();
    }

    public override void ExecuteStep()
    {
        // Time is counted only after the bubble callback, so the five seconds start when the
        // bubble has been shown.
        if (!isTiming) return;
        timer += Time.deltaTime;
        if (timer >= 5)
        {
            ExecuteNextStep();
        }
    }
}

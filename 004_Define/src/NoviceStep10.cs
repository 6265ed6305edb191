/*
 * Skill step. It shows a tip, both HP and energy bars and the skill button, and sets
 * isStartConsume. One second later, it hides the tip and shows the skill backdrop. It ends 4
 * seconds after the right player's HP runs out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NoviceStep10 : NoviceStepBase
{
    float timer;
    public NoviceStep10(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        stepIndex = 10;
    }

    public override void StartExecute()
    {
        noviceController.StartCoroutine(TipShow());
    }

    IEnumerator TipShow()
    {
        noviceController.tips.TipsShow(Multilingual.GetLanguage("Novice_Tips_10"));
        noviceController.leftHpAndEnergy.Show();
        noviceController.rightHpAndEnergy.Show();
        noviceController.skillButton.gameObject.SetActive(true);
        noviceController.isStartConsume = true;
        yield return new WaitForSeconds(1f);
        noviceController.tips.TipsHide();
        noviceController.noviceSkillBlackBg.gameObject.SetActive(true);
    }

    public override void OnStepExit()
    {
    }

    public override void ExecuteStep()
    {
        // Time only accumulates on frames where the right player's currnetHp is at or below 0, so
        // the 4 seconds count from the kill.
        if(noviceController.rightPlayer.currnetHp <= 0)
        {
            timer += Time.deltaTime;
        }

        if(timer >= 4f)
        {
            ExecuteNextStep();
        }
    }
}

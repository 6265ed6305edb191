/*
 * Heal step. Two bubble lines from the right player lead into three taps on the buff button, each
 * adding HP to the left player. StartExecute only resets the counters and blocks input, and
 * ExecuteStep waits until a bubble has finished, so the sequence begins with a call to DialogShow.
 * DialogHide switches over to the buff button, locks the move and skill buttons, and splits the
 * heal into three amounts. The third tap starts a 2-second wait before the step advances.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class NoviceStep15 : NoviceStepBase
{
    float timer;
    bool isTiming;
    int dialogIndex;
    private int[] addHp;

    public NoviceStep15(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        stepIndex = 15;
    }

    public override void StartExecute()
    {
        dialogIndex = 1;
        timer = 0;
        isTiming = false;
        noviceController.canvasGroup.blocksRaycasts = false;
        noviceController.playerOperationPanel.enabled = false;
    }

    public override void OnStepExit()
    {
        noviceController.playerOperationPanel.enabled = true;

        noviceController.moveButton.SetProhibit(false);
        noviceController.skillButton.SetProhibit(false);
        noviceController.buffButton.HideFinger();
    }

    public override void ExecuteStep()
    {
        if (!isTiming)
        {
            return;
        }
        // The timer runs only after a bubble callback has reset it to 0 and set isTiming.
        timer += Time.deltaTime;
        if(timer >= 5)
        {
            // With dialogIndex at 1 the next line is shown, and from 2 on the dialog closes. The
            // first bubble's callback already raises dialogIndex to 2.
            if(dialogIndex >= 2)
            {
                DialogHide();
            }
            else
            {
                DialogShow();
            }
        }
    }

    public void DialogShow()
    {
        noviceController.canvasGroup.blocksRaycasts = true;
        noviceController.commonBtn.gameObject.SetActive(true);
        // The text key is built from dialogIndex, so it reads Novice_Bubble_15_1 while the index
        // is 1 and Novice_Bubble_15_2 once it is 2.
        noviceController.dialog.TextShow(Multilingual.GetLanguage("Novice_Bubble_15_" + dialogIndex), noviceController.rightPlayer.headSpine.position + new Vector3(1, 0, 0), delegate
        {
            isTiming = true;
            timer = 0;
            if (dialogIndex >= 2)
            {
                noviceController.commonBtn.buttonClick.RemoveAllListeners();
                noviceController.commonBtn.buttonClick.AddListener(delegate
                {
                    DialogHide();
                });
            }
            else
            {
                noviceController.commonBtn.buttonClick.AddListener(DialogShow);
                dialogIndex++;
            }
        });
    }

    void DialogHide()
    {
        isTiming = false;
        noviceController.dialog.gameObject.SetActive(false);
        noviceController.commonBtn.gameObject.SetActive(false);
        noviceController.commonBtn.buttonClick.RemoveAllListeners();
        noviceController.buffManager.BuffShow();
        noviceController.buffButton.ShowFinger();
        noviceController.buffButton.gameObject.SetActive(true);
        noviceController.moveButton.SetProhibit(true);
        noviceController.skillButton.SetProhibit(true);

        // The heal amounts are computed before the buff button is registered, so the first tap can
        // already read them.
        CalcAddHpNum();
        
        noviceController.buffButton.RegisterBtnEvent(delegate() 
        {
            // buffManager.index is read as 1-based, picking addHp[0] to addHp[2]. Reaching index 3
            // schedules the step's end.
            noviceController.leftPlayer.AddHp(addHp[noviceController.buffManager.index - 1]);
            if (noviceController.buffManager.index == 3)
            {
                noviceController.StartCoroutine(WaitNextStep());
            }
        });
    }
    
    /// <summary>
    /// Splits the heal into three amounts, with casts that truncate. For example, hp 1000 and
    /// currnetHp 400 give 600 missing, so the amounts are 120, 180 and 1000-120-180=700. The third
    /// amount is computed from hp, not from the missing part.
    /// </summary>
    private void CalcAddHpNum()
    {
        addHp = new int[3];
        int hp = (int)(noviceController.leftPlayer.hp - noviceController.leftPlayer.currnetHp);
        addHp[0] = (int)(hp * 0.2f);
        addHp[1] = (int)(hp * 0.3f);
        addHp[2] = (int)(noviceController.leftPlayer.hp - addHp[0] - addHp[1]);
    }

    IEnumerator WaitNextStep()
    {
        yield return new WaitForSeconds(2f);
        ExecuteNextStep();
    }
}

/*
 * Final fight step. It shows both bars, sets isStartConsume and, after a one-second tip, rebinds
 * the buff button to absorb the current buff for 50 HP, re-enable movement and skill, and clear
 * isPause. Once the right player's HP has been gone for 2 seconds, it destroys that player and
 * opens the gold box on the right tower. HitGoldBox adds 3000 coins at the box and reports
 * New_Step_3. A later sniper tip calls NoviceEnd when dismissed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NoviceStep17 : NoviceStepBase
{
    float timer;
    bool aiIsDie;
    bool isHitGoldBox;
    public NoviceStep17(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        stepIndex = 17;
        timer = 0;
        aiIsDie = false;
        isHitGoldBox = false;
    }

    public override void StartExecute()
    {
        noviceController.leftHpAndEnergy.Show();
        noviceController.rightHpAndEnergy.Show();
        noviceController.isStartConsume = true;
        noviceController.StartCoroutine(TipShow());
    }

    IEnumerator TipShow()
    {
        noviceController.tips.TipsShow(Multilingual.GetLanguage("Novice_Tips_17"));
        yield return new WaitForSeconds(1f);
        noviceController.tips.TipsHide();
        noviceController.buffButton.ReRegisterBtnEvent(delegate 
        {
            // A tap with no current buff does nothing, so the finger hint and the disabled buttons
            // stay as they are until a buff is actually absorbed.
            if (noviceController.buffManager.currentBuff == null)
            {
                return;
            }

            noviceController.buffButton.HideFinger();
            
            noviceController.buffManager.AbsorbBuff();
            noviceController.leftPlayer.AddHp(50);

            NoviceController.Instance.moveButton.Enable();
            NoviceController.Instance.skillButton.Enable();
            
            noviceController.isPause = false;
        });
    }

    public override void OnStepExit()
    {
    }

    public override void ExecuteStep()
    {
        // One timer serves both phases. It counts the death time up to 2 seconds, and HitGoldBox
        // later resets it to 0 for the gold-box wait.
        if (!aiIsDie && noviceController.rightPlayer.currnetHp <= 0)
        {
            timer += Time.deltaTime;
            if(timer >= 2)
            {
                aiIsDie = true;
                GameObject.Destroy(noviceController.rightPlayer.gameObject);
                noviceController.rightTower.transform.Find("GoldBox").GetComponent<NoviceGoldBox>().OpenGoldBox();
            }
        }

        if(isHitGoldBox)
        {
            timer += Time.deltaTime;
            // The end tip needs at least 2 seconds since the hit and a coin value of 0; clearing
            // isHitGoldBox makes sure the tip is shown only once.
            if (timer >= 2 && noviceController.coin == 0)
            {
                isHitGoldBox = false;
                noviceController.sniperTips.TipsShow(delegate
                {
                    Debug.Log("新手引导结束");
                    noviceController.NoviceEnd();
                }, Multilingual.GetLanguage("Novice_SniperTips_17"));
            }
        }
    }

    public void HitGoldBox()
    {
        isHitGoldBox = true;
        timer = 0;
        // Coins are added 2 units above the gold box's position.
        noviceController.AddCoin(3000, noviceController.rightTower.transform.Find("GoldBox").GetComponent<NoviceGoldBox>().transform.position + new Vector3(0, 2, 0));
        Send(DataServerMessage.NewPlayerCode.New_Step_3, null);
    }
}

/*
 * Coin step. It reports New_Hit_Coin on start, then spawns pooled coins from the static coins list
 * and records the indexes reported back through ReduceCoin. After a 1.5-second delay, coins appear
 * one every 30 / coins.Count seconds, each at a random height between coinDown and coinUp.
 * OnStepExit sends the recorded indexes with New_Step_2.
 */
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;

public class NoviceStep5 : NoviceStepBase
{
    public static List<int> coins;
    private DataServerMessage.NewPlayerRequest playerRequest;
    private float timer;
    private bool isTipsShow;
    private float maxRefreshTime;
    private float refreshInterval;
    private float refreshTime;
    private string[] coin;
    private Vector3 down;
    private Vector3 up;
    private int coinNum;
    private int coinIndex;
    private float nextTime;
    public NoviceStep5(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        nextTime = -1;
        stepIndex = 5;
        isTipsShow = false;
        maxRefreshTime = 30f;
        refreshInterval = -1;
        refreshTime = 0f;
        coinIndex = 0;
        coin = new string[] { "M", "L", "S" };
        down = controller.coinDown.position;
        up = controller.coinUp.position;
        playerRequest = new DataServerMessage.NewPlayerRequest();
    }

    public override void StartExecute()
    {
        Send(DataServerMessage.NewPlayerCode.New_Hit_Coin, null);

        isTipsShow = true;
        noviceController.tips.TipsShow(Multilingual.GetLanguage("Novice_Tips_5"));
    }

    public override void OnStepExit()
    {
        noviceController.moveButton.FingerHide();

        Send(DataServerMessage.NewPlayerCode.New_Step_2, playerRequest);
    }

    public override void ExecuteStep()
    {
        // Nothing runs, not even the timer, until the static coins list is set.
        if(coins == null)
        {
            return;
        }

        if(refreshInterval == -1)
        {
            // This is computed once. For example, 10 coins give one coin every 3 seconds; an empty
            // list gives an infinite interval, so nothing spawns and the end is never scheduled.
            refreshInterval = maxRefreshTime / coins.Count;
        }
        timer += Time.deltaTime;
        // One second in, the tip hides and the move button's finger hint appears; isTipsShow makes
        // this happen only once.
        if (timer >= 1 && isTipsShow)
        {
            isTipsShow = false;
            noviceController.tips.TipsHide();
            noviceController.moveButton.FingerShow();
        }

        // nextTime stays -1 until ReduceCoin schedules the end.
        if (nextTime != -1 && timer >= nextTime)
        {
            ExecuteNextStep();
            return;
        }

        // Coins spawn from 1.5 seconds into the step until every coin in the list has spawned.
        if(timer < 1.5f)
        {
            return;
        }
        refreshTime += Time.deltaTime;
        if (refreshTime >= refreshInterval && coinIndex < coins.Count)
        {
            refreshTime = 0;
            // The prefab name ends with a randomly chosen entry of the coin array, and the coin
            // starts at coinDown's x and z.
            NoviceCoin newCoin = GenericityPool<NoviceCoin>.GetGameObject("UI", "Novice", "Gold_Eff_" + coin[Random.Range(0, coin.Length)], new Vector3(down.x, Random.Range(down.y, up.y), down.z), Quaternion.Euler(-90, 0, 0));
            // coinNum counts coins that are currently alive; ReduceCoin lowers it.
            coinNum++;
            newCoin.Init(this, coinIndex, coins[coinIndex]);
            coinIndex++;
        }
    }

    public void ReduceCoin(int index = -1)
    {
        coinNum--;
        // An index of -1 takes the coin away without recording it; any other index is added to the
        // request sent on exit.
        if(index != -1)
        {
            playerRequest.Coins.Add(index);
        }
        // Ends 2 seconds after the live count reaches zero once every coin in the list has
        // spawned.
        if(coinNum == 0 && coinIndex >= coins.Count)
        {
            nextTime = timer + 2f;
        }
    }
}

/*
 * Runs the bottle-target part of the tutorial as a series of stages. Each ExecuteStep call
 * performs the current stage's action and counts toward that stage's quota before the stage
 * advances. The stages reveal the child bottles one by one with coin values, then an apple bottle,
 * then a box bottle. Between them the AI tower is nudged by starting it and stopping it after a
 * random 0.3 to 1 s. The final stage hides the box and hands control to the next tutorial step.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class NoviceBottle : MonoBehaviour
{
    public NoviceAiTower aiTower;
    public BoxBottle boxBottle;

    public NoviceStepBase noviceStep;

    private int step;

    private Bottle[] bottles;
    private int[] steps;
    private int[] coin;
    private int stepCount;
    private int bottlesIndex;


    private void Start()
    {
        step = 0;
        bottlesIndex = 0;
        stepCount = 0;

        bottles = new Bottle[]
        {
            transform.Find("Blue").GetComponent<Bottle>(),
            transform.Find("Red").GetComponent<Bottle>(),
            transform.Find("Green").GetComponent<Bottle>(),
            transform.Find("Apple").GetComponent<AppleBottle>(),
        };
        // Calls needed per stage: stages 0 to 2 take one each, stage 3 two, stage 4 five, so stage
        // 5 is reached on the eleventh call.
        steps = new int[] { 1, 1, 1, 2, 5 };
        // Coin value shown on the bottle, indexed by the same stage number.
        coin = new int[] { 10, 15, 20, 50, 50 };
    }

    private void Update()
    {

    }

    public void ExecuteStep()
    {
        switch (step)
        {
            case 0:
                bottles[2].Show(coin[step]);
                break;
            case 1:
                StartCoroutine(BottlesShow(1, coin[step]));
                break;
            case 2:
                StartCoroutine(BottlesShow(0, coin[step]));
                break;
            case 3:
                bottles[2].isNextStep = false;
                // If Green is hidden, it is shown again with no coin and the apple bottle follows
                // from its completion callback; otherwise the apple appears after 1 s with no coin
                // and the tower is nudged.
                if (!bottles[2].gameObject.activeSelf)
                {
                    StartCoroutine(BottlesShow(2, 0, () =>
                    {
                        bottles[3].Show(coin[step]);
                    }));
                }
                else
                {
                    StartCoroutine(WaitExecuteAction(null, () =>
                    {
                        bottles[3].Show(0);
                        StartCoroutine(WaitExecuteAction(() => { aiTower.MoveStart(); }, () => { aiTower.MoveStop(); }, Random.Range(0.3f, 1f)));
                    }, 1));
                }
                break;
            case 4:
                // Only the first of the five stage-4 calls shows the box; the rest only count.
                if (stepCount == 0)
                {
                    StartCoroutine(BoxBottleShow());
                }
                break;
            case 5:
                aiTower.MoveStop();
                boxBottle.gameObject.SetActive(false);
                SoundManager.instance.Play("boxDie");
                NoviceController.Instance.playerOperationPanel.TipPanelHide();
                noviceStep.ExecuteNextStep();
                // Returning before AddStepCount keeps the stage at 5.
                return;
        }
        AddStepCount(step);
    }

    /// <summary>
    /// 引导步骤数统计
    /// </summary>
    private void AddStepCount(int step)
    {
        stepCount += 1;
        // Example: in stage 3 the first call leaves stepCount at 1, below 2; the second resets it
        // and moves to stage 4.
        if (stepCount >= steps[step])
        {
            stepCount = 0;
            this.step += 1;
        }
    }

    private IEnumerator BoxBottleShow()
    {
        yield return new WaitForSeconds(1);
        if (bottles[2].gameObject.activeSelf)
        {
            bottles[2].gameObject.SetActive(false);
        }
        boxBottle.gameObject.SetActive(true);
        aiTower.MoveStart();
    }

    private IEnumerator BottlesShow(int index, int coin, TweenCallback complete = null)
    {
        yield return new WaitForSeconds(1);
        if (complete == null)
        {
            bottles[index].Show(coin);
        }
        else
        {
            bottles[index].Show(complete, coin);
        }
        // The tower starts moving right after the bottle is shown, stops after 0.3 to 1 s, then
        // coasts.
        yield return WaitExecuteAction(() => { aiTower.MoveStart(); }, () => { aiTower.MoveStop(); }, Random.Range(0.3f, 1f));
    }

    /// <summary>
    /// Runs start immediately, waits time seconds, then runs end; either action may be null.
    /// </summary>
    private IEnumerator WaitExecuteAction(System.Action start, System.Action end, float time = 1f)
    {
        if (start != null)
        {
            start();
        }
        yield return new WaitForSeconds(time);
        if (end != null)
        {
            end();
        }
    }
}

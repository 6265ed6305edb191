/*
 * Resets the board for the second fight. It hides the scene ninja, replaces the left hero with a
 * fresh revolver hero with isFirstEnergyTip off and no first-reload tip, and drops a heal buff
 * icon from height 6 above the right player. Canvas raycasts stay off during this step and are
 * turned back on in OnStepExit.
 */
using UnityEngine;

public class NoviceStep12 : NoviceStepBase
{
    private Transform buff;
    float timer;
    public NoviceStep12(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        stepIndex = 12;
    }

    public override void StartExecute()
    {
        noviceController.noviceNinjiaBlackBg.sceneNinjia.gameObject.SetActive(false);
        if (noviceController.leftPlayer)
        {
            GameObject.Destroy(noviceController.leftPlayer.gameObject);
        }
        noviceController.GenerateHero("Revolver");
        noviceController.leftPlayer.isFirstEnergyTip = false;
        // GetState throws if Reload was never registered, and the cast gives null if a different
        // type was stored under Reload.
        NoviceReloadState state = noviceController.leftPlayer.shootManager.GetState(NoviceState.Reload) as NoviceReloadState;
        state.SetFirstReload(false);
        buff = GameObject.Instantiate((GameObject)AssetBundleManager.Instance.LoadAsset("BattleGround", "Buff", "Tower_BuffIcon_Hea_3")).transform;
        Vector3 temp = noviceController.rightPlayer.transform.position;
        temp.y = 6;
        buff.transform.position = temp;
        noviceController.canvasGroup.blocksRaycasts = false;
    }

    public override void OnStepExit()
    {
        noviceController.canvasGroup.blocksRaycasts = true;
    }

    public override void ExecuteStep()
    {
        if (buff)
        {
            // The buff falls 3 units per second. For a player at y 0, going from 6 down to within
            // 0.3 takes about 1.9 seconds, after which both objects are destroyed and a revolver
            // AI takes the right side.
            buff.transform.position += Vector3.down * 3 * Time.deltaTime;
            if (Vector3.Distance(buff.transform.position, noviceController.rightPlayer.transform.position) <= 0.3f)
            {
                GameObject.Destroy(noviceController.rightPlayer.gameObject);
                GameObject.Destroy(buff.gameObject);
                noviceController.GenerateAI("Revolver");
            }
        }
        else
        {
            // A destroyed buff tests false through Unity's object comparison, so this branch
            // counts 1.5 seconds after the swap and then advances.
            timer += Time.deltaTime;
            if(timer >= 1.5f)
            {
                ExecuteNextStep();
            }
        }
    }
}

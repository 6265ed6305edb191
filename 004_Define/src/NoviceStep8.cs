/*
 * Tutorial step 8 shows a tip, then a black background. In the background's callback it destroys
 * the current left player, spawns a "Ninjia" hero and advances, so the step ends only through that
 * callback chain.
 */
using UnityEngine;
using DG.Tweening;

//----------创建自己角色------
public class NoviceStep8 : NoviceStepBase
{

    public NoviceStep8(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        stepIndex = 8;
    }

    public override void StartExecute()
    {
        noviceController.sniperTips.TipsShow(delegate
        {
            noviceController.noviceNinjiaBlackBg.Show(delegate
            {
                Object.Destroy(noviceController.leftPlayer.gameObject);
                noviceController.GenerateHero("Ninjia");
                ExecuteNextStep();
            });
        },Multilingual.GetLanguage("Novice_SniperTips_8"));
    }

    public override void OnStepExit()
    {
    }

    /// <summary>
    /// Nothing to tick; advancing happens inside the StartExecute callbacks.
    /// </summary>
    public override void ExecuteStep()
    {

    }
}

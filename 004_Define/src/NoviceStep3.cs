/*
 * Shows a sniper tip with the player's name inserted into a localized text, and advances when the
 * tip is dismissed.
 */
using UnityEngine;

public class NoviceStep3 : NoviceStepBase
{
    public NoviceStep3(NoviceController controller, NoviceStepManager manager) : base(controller, manager)
    {
        stepIndex = 3;
    }

    public override void StartExecute()
    {
        // The text needs at least one '|'. The name goes between the first two pieces, and any
        // further pieces are dropped.
        string[] str = Multilingual.GetLanguage("Novice_SniperTips_3").Split('|');
        noviceController.sniperTips.TipsShow(delegate ()
        {
            ExecuteNextStep();
        }, str[0] + Static.Player.Name + str[1]);
    }

    public override void OnStepExit()
    {
    }

    public override void ExecuteStep()
    {
    }
}

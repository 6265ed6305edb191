/*
 * Reload state. On its first entry, it locks the move button and holds the reload until the player
 * dismisses a tutorial tip; on later entries, it starts reloading at once. The isFirstReload flag
 * lives on this instance, so it carries across entries, and SetFirstReload lets a step skip the
 * tip. Exit unlocks movement, ends the reload and sets the animator's ReloadSpeed back to 1.
 */
using UnityEngine;

public class NoviceReloadState : NoviceStateBase
{
    private bool isFirstReload;
    public NoviceReloadState()
    {
        isFirstReload = true;
        state = NoviceState.Reload;
        stateList.Add(NoviceState.Idle);
        stateList.Add(NoviceState.Move);
        stateList.Add(NoviceState.Skill);
    }

    public void SetFirstReload(bool isFirst)
    {
        isFirstReload = isFirst;
    }

    public override bool IsExit(NoviceShootBase shoot, NoviceState state)
    {
        // While the first tip is still pending, no normal change can leave this state, not even to
        // Die or Hit.
        return base.IsExit(shoot, state) && !isFirstReload;
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {
    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
        if(isFirstReload)
        {
            NoviceController.Instance.moveButton.SetProhibit(true);
            NoviceController.Instance.sniperTips.reLoadTip.SetActive(true);
            NoviceController.Instance.sniperTips.TipsShow(delegate ()
            {
                // The flag is cleared before ReLoadEnter, so IsExit starts allowing changes from
                // this click on.
                isFirstReload = false;
                shoot.ReLoadEnter();
                NoviceController.Instance.sniperTips.reLoadTip.SetActive(false);
            }, Multilingual.GetLanguage("Novice_SniperTips_Reload"));
        }
        else
        {
            shoot.ReLoadEnter();
        }
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {
        NoviceController.Instance.moveButton.SetProhibit(false);
        shoot.ReLoadExit();
        shoot.animator.SetFloat("ReloadSpeed", 1);
    }
}

/*
 * Specializes the tutorial shooter for the player. It wires the move, skill and aim controls to
 * itself and builds one state manager holding every state. It scripts damage by tutorial step, so
 * one step cannot kill the player and a later one starts a healing lesson. Movement drains no
 * energy here because both per-move energy hooks are empty; only explicit ConsumeEnergy(int) calls
 * spend it, and those may raise a one-time low-energy tip.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

public class NoviceShoot : NoviceShootBase
{
    public bool isFirstEnergyTip;
    public override void OnStart(string hero, bool isLeft)
    {
        base.OnStart(hero, isLeft);
        // Set in OnStart only, not in ReStart, so the low-energy tip shows at most once per start.
        isFirstEnergyTip = true;
    }
    #region Init
    public override void ReStart()
    {
        NoviceController.Instance.moveButton.AddEnterListen(OnMoveEnterClick);
        NoviceController.Instance.moveButton.AddExitListen(OnMoveExitClick);
        // noviceHero.hero picks the skill icon; OnStart creates noviceHero before it calls
        // ReStart, so it is available here.
        NoviceController.Instance.skillButton.RegisterBtnEvent(() =>
        {
            ChangeCurrentState(NoviceState.Skill);
        },noviceHero.hero);

        NoviceController.Instance.playerOperationPanel.Init(this);
        // hpAndEnergy must be assigned before any hp or energy change, since those refresh the bar
        // through it.
        hpAndEnergy = NoviceController.Instance.leftHpAndEnergy;
        hpAndEnergy.Init();
        hp = 100;
        currnetHp = hp;
        base.ReStart();
    }

    protected override void InitNoviceState()
    {
        shootManager = new NoviceShootManager();
        // The same manager also becomes the current one, so ChangeCurrentState and Update's
        // ExecuteState drive a single state machine.
        ChangeNoviceShootManager(shootManager);

        NoviceStateBase idle = new NoviceIdleState();
        NoviceStateBase move = new NoviceMoveState();
        NoviceStateBase aim = new NoviceAimState();
        NoviceStateBase fire = new NoviceFireState();
        NoviceStateBase reload = new NoviceReloadState();
        NoviceStateBase hit = new NoviceHitState();
        NoviceStateBase skill = new NoviceSkillState(this);
        NoviceStateBase die = new NoviceDieState();

        shootManager.AddNoviceState(idle.state, idle);
        shootManager.AddNoviceState(move.state, move);
        shootManager.AddNoviceState(aim.state, aim);
        shootManager.AddNoviceState(fire.state, fire);
        shootManager.AddNoviceState(reload.state, reload);
        shootManager.AddNoviceState(hit.state, hit);
        shootManager.AddNoviceState(skill.state, skill);
        shootManager.AddNoviceState(die.state, die);
        shootManager.SetCurrentState(NoviceState.Idle);
    }
    #endregion
    private void ConsumeEnergyTip()
    {
        // Fires when energy drops below 3, for example 4 minus a cost of 2; the tip's close
        // callback hides the warning shown just after it.
        if (currentEnergy < 3 && isFirstEnergyTip)
        {
            isFirstEnergyTip = false;
            NoviceController.Instance.sniperTips.TipsShow(() =>
            {
                NoviceController.Instance.energyWarning.SetActive(false);
            }, Multilingual.GetLanguage("Novice_SniperTips_10"));
            NoviceController.Instance.energyWarning.SetActive(true);
        }
    }
    public override void ConsumeEnergy(int consume)
    {
        base.ConsumeEnergy(consume);
        ConsumeEnergyTip();
    }
    protected override void ConsumeEnergy()
    {
    }
    protected override void ConsumeLittleEnergy()
    {
    }
    public override void TakeDamage(float damage, bool ishit, bool ishead, bool ignore)
    {
        if (currnetHp <= 0)
        {
            return;
        }
        // The tutorial step decides the damage rule. Step 10 refills to 100 instead of dying (30
        // hp hit for 40 becomes 100). Step 17 starts the heal lesson once hp is 20 or less. Any
        // other step just subtracts.
        switch (NoviceController.Instance.noviceStepManager.currentStepIndex)
        {
            case 10:
                currnetHp -= damage;
                if (currnetHp <= 0)
                {
                    currnetHp = 100;
                }
                break;
            case 17:
                currnetHp -= damage;
                if (currnetHp <= 20)
                {
                    CreateHealBuff();
                }
                break;
            default:
                currnetHp -= damage;
                break;
        }

        hpAndEnergy.SetHp(currnetHp / hp);
        // Death takes priority; a surviving headshot forces the Hit state, while body hits only
        // lower the bar.
        if (currnetHp <= 0)
        {
            Die();
        }
        else if (ishead)
        {
            Hit();
        }
    }

    private void CreateHealBuff()
    {
        // Pauses the tutorial, spawns the heal buff and points the finger at the buff button, with
        // the move and skill buttons disabled so only the buff is left to press.
        NoviceController.Instance.isPause = true;
        NoviceController.Instance.buffManager.CreateHealBuff();

        NoviceController.Instance.buffButton.ShowFinger();
        NoviceController.Instance.moveButton.Disable();
        NoviceController.Instance.skillButton.Disable();
    }
}

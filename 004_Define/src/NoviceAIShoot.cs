/*
 * Computer-controlled opponent for the shooting tutorial. ReStart binds it to the right-side HP
 * and energy display with 100 HP, then runs the base restart. InitNoviceState registers the seven
 * AI states with a new state manager and starts in Idle. TakeDamage applies tutorial-specific
 * damage and updates the display.
 */
using UnityEngine;

public class NoviceAIShoot:NoviceShootBase
{
    public override void ReStart()
    {
        hpAndEnergy = NoviceController.Instance.rightHpAndEnergy;
        hp = 100;
        currnetHp = hp;
        hpAndEnergy.Init();
        base.ReStart();
    }

    protected override void InitNoviceState()
    {
        shootManager = new NoviceShootManager();
        ChangeNoviceShootManager(shootManager);
        NoviceStateBase idle = new NoviceIdleAIState();
        NoviceStateBase move = new NoviceMoveAIState();
        NoviceStateBase aim = new NoviceAimAIState();
        NoviceStateBase fire = new NoviceFireAIState();
        NoviceStateBase reload = new NoviceReloadAIState();
        NoviceStateBase hit = new NoviceHitAIState();
        NoviceStateBase die = new NoviceDieAIState();

        shootManager.AddNoviceState(idle.state, idle);
        shootManager.AddNoviceState(move.state, move);
        shootManager.AddNoviceState(aim.state, aim);
        shootManager.AddNoviceState(fire.state, fire);
        shootManager.AddNoviceState(reload.state, reload);
        shootManager.AddNoviceState(hit.state, hit);
        shootManager.AddNoviceState(die.state, die);

        shootManager.SetCurrentState(NoviceState.Idle);
    }
    
    public override void SetAimValue(float normal,float speed)
    {
        // Aim builds up each frame: speed 2, normal 0.5 and a 0.02 s frame add 0.02.
        aimValue += speed * normal * Time.deltaTime;
    }

    public override void TakeDamage(float damage, bool ishit, bool ishead, bool ignore)
    {
        if (currnetHp <= 0)
        {
            return;
        }

        int stepIndex=NoviceController.Instance.noviceStepManager.currentStepIndex;
        switch (stepIndex)
        {
            // In tutorial step 10 each hit costs a flat 20 HP whatever the damage, so five hits
            // kill from 100.
            case 10:
                currnetHp -= 20;
                break;
            default:
                currnetHp -= damage;
                break;
        }
        
        hpAndEnergy.SetHp(currnetHp / hp);
        if (currnetHp <= 0)
        {
            Die();
        }
        else if(ishead)
        {
            // Only a head hit that the opponent survives triggers the hit reaction.
            Hit();
        }
    }
}

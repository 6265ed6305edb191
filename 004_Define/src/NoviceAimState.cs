/*
 * Aiming state for the tutorial shooter. It can be left for Die, Hit, Fire or Skill, and each
 * execute call aims, moves, slides and recovers energy.
 */
using UnityEngine;

public class NoviceAimState : NoviceStateBase
{
    public NoviceAimState()
    {
        state = NoviceState.Aim;
        stateList.Add(NoviceState.Fire);
        stateList.Add(NoviceState.Skill);
    }

    public override bool IsChange(NoviceShootBase shoot)
    {
        // Entry needs a capacity of -1 or at least one bullet left. For example, capacity 6 with 0
        // bullets refuses the change to Aim.
        return shoot.bulletCapacity == -1 || shoot.currentBullet > 0;
    }

    public override void OnExecuteState(NoviceShootBase shoot)
    {
        shoot.Aim();
        shoot.Move();
        shoot.Slide();
        shoot.RecoveryEnergy();
    }

    public override void OnStateEnter(NoviceShootBase shoot)
    {
        shoot.AimEnter();
    }

    public override void OnStateExit(NoviceShootBase shoot)
    {
    }
}

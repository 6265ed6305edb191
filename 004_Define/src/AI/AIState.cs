/*
 * Enum of AI behaviour states, Idle 0 through Die 7, in namespace AI.
 */
namespace AI
{
    public enum AIState
    {
        Idle,
        Move,
        Aim,
        MoveAim,
        Fire,
        Reload,
        Hit,
        Die
    }
}

/// <summary>
/// Role action states from Idle 0 through Dead 9.
/// </summary>
public enum RoleState
{
    Idle,
    Aimming,
    BeforeShake,
    Firing,
    AfterShake,
    Reloading,
    Recovering,
    Switching,
    Dying,
    Dead
}

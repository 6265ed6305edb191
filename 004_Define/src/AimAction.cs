/// <summary>
/// Whether aiming carries an action; HaveAction is 0, the default value.
/// </summary>
public enum AimAction
{
    HaveAction,
    NoAction
}

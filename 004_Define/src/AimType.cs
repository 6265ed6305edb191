/// <summary>
/// Aim modes; Auto is 0, so an unset field means automatic aiming.
/// </summary>
public enum AimType
{
    Auto,
    Manual
}

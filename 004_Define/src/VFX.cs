/// <summary>
/// Visual effect kinds, Skill 0 through ballCreate 8.
/// </summary>
public enum VFX
{
    Skill,
    Switch,
    Reloading,
    Cure,
    Acm,
    Acm2,
    Full,
    Full2,
    ballCreate
}

/// <summary>
/// Animation clip kinds; FireBlend is 0 and Skill is 6.
/// </summary>
public enum Clip
{
    FireBlend,
    Hit,
    Die,
    Idle,
    AimBlend,
    Reload,
    Skill
}

/// <summary>
/// Talent kinds from Move 0 through Skill 6.
/// </summary>
public enum TalentType
{
    Move,
    Initialize,
    Fire,
    Reload,
    Bullet,
    Hit,
    Skill
}

/// <summary>
/// Bonus kinds for hits, kills and dodges, numbered 0 to 7.
/// </summary>
public enum BonusType
{
    MoveHit,
    MoveHeadHit,
    MuiltHit,
    HeadHit,
    MuiltHeadHit,
    LimitKill,
    SkillKill,
    Dodge
}

/// <summary>
/// Buff kinds whose order and values match BuffBallType member for member.
/// </summary>
public enum BuffType
{
    Heal,
    Atk,
    Aim
}

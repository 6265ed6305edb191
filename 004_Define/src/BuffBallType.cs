/// <summary>
/// Buff ball kinds Heal 0, Atk 1, Aim 2, matching BuffType's order.
/// </summary>
public enum BuffBallType
{
    Heal = 0,
    Atk = 1,
    Aim = 2,
}

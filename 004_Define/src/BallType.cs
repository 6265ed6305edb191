/// <summary>
/// Ball kinds Aim 0, Heal 1, Atk 2; BuffBallType orders them differently, so int casts mismatch.
/// </summary>
public enum BallType
{
    Aim,
    Heal,
    Atk
}

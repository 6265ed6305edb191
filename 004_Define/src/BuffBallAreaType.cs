/// <summary>
/// Buff ball area shapes with explicit values, Rect 0 and Circle 1.
/// </summary>
public enum BuffBallAreaType
{
    Rect = 0,
    Circle = 1
}

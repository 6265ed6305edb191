/// <summary>
/// Buff ball movement patterns with explicit, consecutive values 0 through 8.
/// </summary>
public enum BuffBallMoveType
{
    StraightLine = 0,
    SinCurve = 1,
    Marbles = 2,
    Stay = 3,
    Circle = 4,
    Back = 5,
    DoubleCircle = 6,
    Push = 7,
    Slot = 8
}

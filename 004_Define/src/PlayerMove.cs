/// <summary>
/// 塔的移动操作：按下持续移动，松开进入惯性
/// </summary>
public enum PlayerMove
{
    None = 0,
    Up_Down = 1,
    Down_Up = 2
}

public enum BombShape
{
    /// <summary>
    /// None is last (4); a default BombShape value is Cricle, not None.
    /// </summary>
    Cricle,//圆形
    Fan,//扇形
    Wall,//直线
    Cross,//十字
    None,//无
}

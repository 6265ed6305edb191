/// <summary>
/// Lower-case members; empty is 0 and is the default value.
/// </summary>
public enum BlankType
{
    empty,//空的
    choosen,//点击
    locked,//允许填入不锁定
    filled,//填入锁定
}

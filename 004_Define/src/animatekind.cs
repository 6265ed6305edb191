/// <summary>
/// empty is 0, so an unset animatekind reads as empty.
/// </summary>
public enum animatekind
{
    empty,//什么都不做
    scale,//放大和恢复 基于当前大小
    jump,//按drop移动
    shake,//摇头 随机生成
    showandhide,//切换渐显渐隐
}

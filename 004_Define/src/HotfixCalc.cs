/// <summary>
/// xLua热修复示例用的计算类，TestOutDelegate的第一个参数
/// </summary>
public class HotfixCalc
{
}

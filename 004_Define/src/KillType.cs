/// <summary>
/// 结算统计中击杀者的类型（统计索引的第二层）
/// </summary>
public enum KillType
{
    Player = 0,
}

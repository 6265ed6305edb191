/// <summary>
/// 结算统计中伤害的类型（统计索引的第三层），天空伤害不算普通伤害
/// </summary>
public enum DamageType
{
    Normal = 2,
}

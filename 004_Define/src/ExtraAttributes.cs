/// <summary>
/// 英雄的附加属性：皮肤、天赋和技能在基础属性上的加成
/// </summary>
public class ExtraAttributes
{
    /// <summary>
    /// Additive fields start at 0 and multipliers at 1, so a new instance changes nothing.
    /// </summary>
    public float addDamage = 0;         //附加伤害
    public float mulDamage = 1;         //伤害倍率
    public float addBulletSpeed = 0;    //附加子弹速度
    public float fireSpeed = 1;         //开枪动画速度
    public float hitSpeed = 1;          //受击动画速度
    public float reloadSpeed = 1;       //换弹速度
    public float reloadTempSpeed = 1;   //临时换弹倍率，换弹结束后恢复为1
    public int notConsumeMoveEnergyRate = 0;   //移动不消耗能量的概率（百分比）
}

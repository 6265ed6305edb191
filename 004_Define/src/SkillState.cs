/// <summary>
/// HeroSkill.isTrigger 的取值：0 未释放
/// </summary>
public static class SkillState
{
    public const int Open = 1;  //技能已释放，等待技能子弹
    public const int Shoot = 2; //技能子弹已发出或已命中
}

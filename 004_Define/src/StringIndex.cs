/// <summary>
/// PropIndexUtils.GetStringIndex 的索引类别
/// </summary>
public static class StringIndex
{
    public const string HeroSkin = "HeroSkin";
}

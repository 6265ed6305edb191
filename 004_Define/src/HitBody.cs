/// <summary>
/// Hit target kinds, from Null 0 through Buffball 9.
/// </summary>
public enum HitBody
{
    Null,
    Bullet,
    Body,
    Head,
    Shield,
    Hat,
    Tower,
    Ground,
    OutBox,
    Buffball
}

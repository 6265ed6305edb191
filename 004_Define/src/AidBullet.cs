/// <summary>
/// Aid bullet kinds whose names match two HeroType members, valued 0 and 1.
/// </summary>
public enum AidBullet
{
    Bowman,
    Blackman,
}

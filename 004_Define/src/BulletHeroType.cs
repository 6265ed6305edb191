/// <summary>
/// Bullet hero kinds with the same nine names and values as HeroType's first nine.
/// </summary>
public enum BulletHeroType
{
    Sniper,
    Revolver,
    Bazooka,
    Ninjia,
    Firemagic,
    Bowman,
    Police,
    Blackman,
    Clown
}

/// <summary>
/// Role kinds; Revolver is 0 and Sniper 1, swapped relative to HeroType.
/// </summary>
public enum Role
{
    Revolver,
    Sniper,
    Bazooka,
    Ninjia,
    Firemagic,
    Bowman,
    Police,
    Blackman,
    Clown,
    Qigong
}

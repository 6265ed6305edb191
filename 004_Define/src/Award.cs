/// <summary>
/// Reward kinds valued 0 to 8, with Null last at 8 rather than 0.
/// </summary>
public enum Award
{
    Box,
    Weapon,
    Tower, 
    Skin, 
    Prop, 
    Energy,
    Coin,
    Ruby,
    Null,
}

/// <summary>
/// Implicit values run from Any at 0 to Bullet at 7.
/// </summary>
public enum DataChange
{
    Any,                // -1
    HeroList,           // -1
    Energy,             // TowerList[].Energy + Hero[].Energy
    Tower,              // 0 to 5
    State,              // Hero[]
    Dead,               // Hero[]
    RoundEnd,           // All
    Bullet,             // Hero[].Bullets[]  
}

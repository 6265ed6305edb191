/// <summary>
/// Bazooka stats: one preloaded bullet and a 0 to 20 angle range centred on 10.
/// </summary>
public class BazookaHeroProperty : Hero {
    public BazookaHeroProperty() {
        heroType = HeroType.Bazooka;
        url = "Hero/" + heroType;
        firePoint = new UnityEngine.Vector3(0, -0.1f, 0);
        aimSpeed = 20; 
        offectAngleZ = 10;
        offectAngleMinZ = 0;
        offectAngleMaxZ = 20;
        preloadNum = 1;
    }

    /// <summary>
    /// Lowers the aim value by 10, e.g. 35 becomes 25.
    /// </summary>
    public override float GetAutoAimValue(ShootBehaviour sb, float aimValue) {
        return aimValue - 10;
    }


}

/// <summary>
/// Bowman stats. The resource path is "Hero/Bowman".
/// </summary>
public class BowmanHeroProperty : Hero {
    public BowmanHeroProperty() {
        heroType = HeroType.Bowman;
        url = "Hero/" + heroType;
        firePoint = new UnityEngine.Vector3(0, -0.1f, 0);
        aimSpeed = 20;
        offectAngleZ = 0;
        offectAngleMinZ = -7;
        offectAngleMaxZ = 7;
        preloadNum = 1;
    }
}

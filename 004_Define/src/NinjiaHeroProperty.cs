/// <summary>
/// Ninjia stats. The resource path is "Hero/Ninjia".
/// </summary>
public class NinjiaHeroProperty : Hero {
    public NinjiaHeroProperty() {
        heroType = HeroType.Ninjia;
        url = "Hero/" + heroType;
        firePoint = new UnityEngine.Vector3(0, -0.1f, 0);
        aimSpeed = 20;
        offectAngleZ = 0;
        offectAngleMinZ = -7;
        offectAngleMaxZ = 7;
        preloadNum = 1;
    }
}

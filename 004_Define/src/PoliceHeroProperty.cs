/// <summary>
/// Police stats: each shot fires a burst of 3, so 3 bullets are preloaded.
/// </summary>
public class PoliceHeroProperty : Hero {
    public PoliceHeroProperty() {
        heroType = HeroType.Police;
        url = "Hero/" + heroType;
        firePoint = new UnityEngine.Vector3(0, -0.1f, 0);
        aimSpeed = 20;
        offectAngleZ = 0;
        offectAngleMinZ = -7;
        offectAngleMaxZ = 7;
        preloadNum = 3;
    }
}

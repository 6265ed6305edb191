/// <summary>
/// Revolver stats: three bullets preloaded together, a symmetric -7 to 7 angle range and aim speed
/// 20.
/// </summary>
public class RevolverHeroProperty : Hero {

    public RevolverHeroProperty() {
        heroType = HeroType.Revolver;
        url = "Hero/" + heroType;
        firePoint = new UnityEngine.Vector3(0, -0.1f, 0);
        aimSpeed = 20;
        offectAngleZ = 0;
        offectAngleMinZ = -7;
        offectAngleMaxZ = 7;
        preloadNum = 3;
    }
}

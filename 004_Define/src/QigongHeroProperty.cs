/// <summary>
/// Qigong stats. The resource path is "Hero/Qigong".
/// </summary>
public class QigongHeroProperty : Hero {
    public QigongHeroProperty() {
        heroType = HeroType.Qigong;
        url = "Hero/" + heroType;
        firePoint = new UnityEngine.Vector3(0, -0.1f, 0);
        aimSpeed = 20;
        offectAngleZ = 0;
        offectAngleMinZ = -7;
        offectAngleMaxZ = 7;
        preloadNum = 1;
    }
}

/// <summary>
/// Sniper stats: one preloaded bullet, a symmetric -7 to 7 angle range, and charge thresholds
/// derived from the maximum aim time.
/// </summary>
public class SniperHeroProperty : Hero {
    public SniperHeroProperty() {
        heroType = HeroType.Sniper;
        url = "Hero/" + heroType;
        firePoint = new UnityEngine.Vector3(0, -0.1f, 0);
        aimSpeed = 20;
        offectAngleZ = 0;
        offectAngleMinZ = -7;
        offectAngleMaxZ = 7;
        preloadNum = 1;
    }

    /// <summary>
    /// The thresholds are half the maximum and 0.1 s short of it; a maximum of 2 gives {1, 1.9}.
    /// </summary>
    public override void SetHero(PlayerProperty pp) {
        bulletCapacity = pp.BulletCapacity;
        reloadTime = pp.ReloadTime;
        hp = pp.Hp;
        storageTime = new float[2];
        storageTime[0] = pp.AimLineMaxAsTime / 2;
        storageTime[1] = pp.AimLineMaxAsTime - 0.1f;
        exChangeCD = 6;
    }


}

/*
 * Default Revolver bullet skin using the Eff_ effects and sound names from the hero type, e.g.
 * Revolver_fire. Its screen and tower hit name has no hero prefix, so scene S gives SCE_SHit.
 */
using UnityEngine;

/// <summary>
/// 默认皮肤
/// </summary>
public class RevolverDefaultBulletSkin : BulletSkin
{
    public RevolverDefaultBulletSkin(string bulletSkinName, string sceneName) : base(bulletSkinName, sceneName)
    {
        bulletSkin = "Eff_Bullet_trail";
        fireEffect = "Eff_Fire";
        fireSound = HeroType.Revolver + "_fire";
        bodyHitSound = HeroType.Revolver + "_bodyhit";
        screenHitSound = HeroType.Revolver + "_rockhit";
        bulletHitSound = HeroType.Revolver + "_bullethit";
        bulletHit = "Eff_Bullet_crash";
        headHit = "Eff_HeadHit";
        bodyHit = "Eff_BodyHit";
        screenHit = "SCE_" + sceneName + "Hit";
        towerHit = "SCE_" + sceneName + "Hit";
    }
}

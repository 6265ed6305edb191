/*
 * Default Police bullet skin: it has a Police_Fire effect on firing and hit sounds named from the
 * hero type. Head and body hits share one effect, and screen and tower hits share an effect named
 * after the scene.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class PoliceDefaultBulletSkin : BulletSkin
{
    public PoliceDefaultBulletSkin(string bulletSkinName, string sceneName) : base(bulletSkinName, sceneName)
    {
        bulletSkin = "Police_Bullet";
        fireEffect = "Police_Fire";
        fireSound = HeroType.Police + "_fire";
        bodyHitSound = HeroType.Police + "_bodyhit";
        screenHitSound = HeroType.Police + "_rockhit";
        bulletHitSound = HeroType.Police + "_bullethit";
        bulletHit = "Police_Bullet_Hit";
        headHit = "Police_Body_Hit";
        bodyHit = "Police_Body_Hit";
        screenHit = "SCE_Police_" + sceneName + "Hit";
        towerHit = "SCE_Police_" + sceneName + "Hit";
    }
}

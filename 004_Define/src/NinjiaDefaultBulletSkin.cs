/*
 * Default Ninjia bullet skin whose bullet effect name carries the skin name, e.g. Default gives
 * Ninjia_Bullet_Default. Screen and bullet hits share the rockhit sound, and head and body hits
 * share one effect.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class NinjiaDefaultBulletSkin : BulletSkin
{
    public NinjiaDefaultBulletSkin(string bulletSkinName, string sceneName):base(bulletSkinName, sceneName)
    {
        bulletSkin = "Ninjia_Bullet" + "_" + bulletSkinName; ;
        fireEffect = null;        
        fireSound = HeroType.Ninjia + "_fire";
        bodyHitSound = HeroType.Ninjia + "_bodyhit";
        screenHitSound = HeroType.Ninjia + "_rockhit";
        bulletHitSound = HeroType.Ninjia + "_rockhit";
        bulletHit = "Ninjia_Bullet_crash";
        headHit = "Ninjia_BodyHit";
        bodyHit = "Ninjia_BodyHit";
        screenHit = "SCE_Ninjia_Stone" + sceneName + "Hit";
        towerHit = "SCE_Ninjia_Stone" + sceneName + "Hit";
    }
}

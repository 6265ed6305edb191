/*
 * Default Sniper bullet skin using SniperGirl effects, including SniperGirl_Fire on firing. Sounds
 * are named from the hero type, and scene S gives SCE_SniperGirl_SHit for both screen and tower
 * hits.
 */
using UnityEngine;

/// <summary>
/// 默认皮肤
/// </summary>
public class SniperDefaultBulletSkin : BulletSkin
{
    public SniperDefaultBulletSkin(string bulletSkinName, string sceneName) : base(bulletSkinName, sceneName)
    {
        bulletSkin = "SniperGirl_Bullet";
        fireEffect = "SniperGirl_Fire";
        fireSound = HeroType.Sniper + "_fire";
        bodyHitSound = HeroType.Sniper + "_bodyhit";
        screenHitSound = HeroType.Sniper + "_rockhit";
        bulletHitSound = HeroType.Sniper + "_bullethit";
        bulletHit = "SniperGirl_Bullet_crash";
        headHit = "SniperGirl_HeadHit";
        bodyHit = "SniperGirlf_BodyHit";
        screenHit = "SCE_SniperGirl_" + sceneName + "Hit";
        towerHit = "SCE_SniperGirl_" + sceneName + "Hit";
    }
}

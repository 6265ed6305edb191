/*
 * Fills the bullet skin fields with the bazooka's default effect and sound names, splicing the
 * scene name into the screen and tower hit effect names.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class BazookaDefaultBulletSkin : BulletSkin
{
    public BazookaDefaultBulletSkin(string bulletSkinName, string sceneName):base(bulletSkinName, sceneName)
    {
        bulletSkin = "RPG01_Bullet";
        fireEffect = "RPG01_Fire";
        fireSound = HeroType.Bazooka + "_fire";
        bodyHitSound = HeroType.Bazooka + "_bodyhit";
        screenHitSound = HeroType.Bazooka + "_rockhit";
        bulletHitSound = HeroType.Bazooka + "_bullethit";
        bulletHit = "RPG01_Bullet_crashHit";
        headHit = "RPG01_BodyHIT";
        bodyHit = "RPG01_BodyHIT";
        screenHit = "SCE_RPG01_" + sceneName + "HIT";
        towerHit = "RPG01_Tower_" + sceneName + "HIT";
        // This runs after the base constructor has set enemyHit to null, so enemy hits reuse the
        // tower hit effect.
        enemyHit = towerHit;
    }
}

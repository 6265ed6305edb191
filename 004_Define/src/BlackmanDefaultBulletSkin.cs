/*
 * Default Blackman bullet skin: it has no fire effect or fire sound, its hit sounds are prefixed
 * with the hero type, and screen and tower hits share one effect named after the scene.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class BlackmanDefaultBulletSkin : BulletSkin
{
    public BlackmanDefaultBulletSkin(string bulletSkinName, string sceneName) : base(bulletSkinName, sceneName)
    {
        bulletSkin = "Blackman_Bullet_new";
        fireEffect = null;
        fireSound = null;
        bodyHitSound = HeroType.Blackman + "_bodyhit";
        screenHitSound = HeroType.Blackman + "_rockhit";
        bulletHitSound = HeroType.Blackman + "_bullethit";
        bulletHit = "Blackman_Bullet_Hit";
        headHit = "Blackman_Head_Hit";
        bodyHit = "Blackman_Body_Hit";
        screenHit = "SCE_Blackman_" + sceneName + "Hit";
        // enemyHit is not set here, so it keeps the null from the base constructor.
        towerHit = "SCE_Blackman_" + sceneName + "Hit";
    }
}

/*
 * Default fire-magic bullet skin: only the fire sound is set, all three hit sounds are null, and
 * body hits reuse the bullet crash effect.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class FiremagicDefaultBulletSkin : BulletSkin
{
    public FiremagicDefaultBulletSkin(string bulletSkinName, string sceneName) : base(bulletSkinName, sceneName)
    {
        bulletSkin = "Firemagic_Bullet";
        fireEffect = null;
        fireSound = HeroType.Firemagic + "_fire";
        bodyHitSound = null;
        screenHitSound = null;
        bulletHitSound = null;
        bulletHit = "Firemagic_Bullet_crash";
        headHit = "Firemagic_HeadHit";
        bodyHit = "Firemagic_Bullet_crash";
        // Screen and tower hits share one name, e.g. scene S gives SCE_Firemagic_SHIT.
        screenHit = "SCE_Firemagic_" + sceneName + "HIT";
        towerHit = "SCE_Firemagic_" + sceneName + "HIT";
    }
}

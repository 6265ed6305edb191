/*
 * Default Qigong bullet skin: all three hit sounds are Qigong_hit, there is no fire effect, and
 * scene S gives SCE_Qigong_SHit for both screen and tower hits.
 */
using UnityEngine;

/// <summary>
/// 默认皮肤
/// </summary>
public class QigongDefaultBulletSkin : BulletSkin
{
    public QigongDefaultBulletSkin(string bulletSkinName, string sceneName) : base(bulletSkinName,sceneName)
    {
        bulletSkin = "Qigong_Bullet";
        fireEffect = null;
        fireSound = HeroType.Qigong + "_fire";
        bodyHitSound = "Qigong_hit";
        screenHitSound = "Qigong_hit";
        bulletHitSound = "Qigong_hit";
        bulletHit = "Qigong_Bullet_Crash";
        headHit = "Qigong_BodyHit";
        bodyHit = "Qigong_BodyHit";
        screenHit = "SCE_Qigong_" + sceneName + "Hit";
        towerHit = "SCE_Qigong_" + sceneName + "Hit";
    }
}

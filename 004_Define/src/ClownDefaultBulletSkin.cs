/*
 * Default Clown bullet skin: one Clown_hit sound covers all three hit sounds, head and body hits
 * share one effect, and screen and tower hits share the effect named after the scene.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class ClownDefaultBulletSkin : BulletSkin
{
    public ClownDefaultBulletSkin(string bulletSkinName, string sceneName):base(bulletSkinName, sceneName)
    {
        bulletSkin = "clown_Bullet";
        fireEffect = null;        
        fireSound = HeroType.Clown + "_fire";
        bodyHitSound = "Clown_hit";
        screenHitSound = "Clown_hit";
        bulletHitSound = "Clown_hit";
        bulletHit = "clown_Bullet_crash";
        headHit = "clown_BodyHit";
        bodyHit = "clown_BodyHit";
        screenHit = "SCE_clown_" + sceneName + "_Hit";
        towerHit = "SCE_clown_" + sceneName + "_Hit";
    }
}

/*
 * Default Bowman bullet skin: body, screen and bullet hits all use the Bowman_hit sound, there is
 * no fire effect, and sceneName picks the screen and tower hit effects.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class BowmanDefaultBulletSkin : BulletSkin
{
    public BowmanDefaultBulletSkin(string bulletSkinName, string sceneName):base(bulletSkinName, sceneName)
    {
        bulletSkin = "Bowman_Bullet";
        fireEffect = null;        
        fireSound = HeroType.Bowman + "_fire";
        bodyHitSound = "Bowman_hit";
        screenHitSound = "Bowman_hit";
        bulletHitSound = "Bowman_hit";
        bulletHit = "Bowman_Bullet_crash";
        headHit = "Bowman_HeadHit";
        bodyHit = "Bowman_BodyHit";
        screenHit = "SCE_Bowman_" + sceneName + "Hit";
        towerHit = "SCE_BowmanTower_" + sceneName + "Hit";
    }
}

/*
 * Describes the bazooka weapon by hero, skin and scene names. It creates a new BazookaBullet for
 * each shot and looks up the skin through the shared BulletManager.
 */
using UnityEngine;
// 大炮
public class BazookaBulletType : IBulletType
{
    public BazookaBulletType(string heroName, string bulletSkin, string sceneName)
    {
        this.heroName = heroName;
        this.bulletSkin = bulletSkin;
        this.sceneName = sceneName;
    }

    public string sceneName
    {
        get;
        set;
    }

    public string bulletSkin
    {
        get;
        set;
    }

    public string heroName
    {
        get;
        set;
    }


    public Bullet GetBullet()
    {
        return new BazookaBullet();
    }

    public BulletSkin GetBulletSkin()
    {
        // The skin comes from bulletSkin and sceneName as they are at call time, so later changes
        // to the properties take effect.
        return Singleton<BulletManager>.Instance.GetBazookaBullet(bulletSkin, sceneName);
    }
}

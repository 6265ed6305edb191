/*
 * Builds the default bullet skin for each hero, with one method per hero. Every call creates a new
 * skin object, and nothing is cached or shared between calls. sceneName goes into the screen and
 * tower hit effect names. bulletSkinName is stored as the skin's name, and only the Ninjia skin
 * also uses it to choose its bullet effect. No method inspects either name, so each method always
 * returns the same class.
 */
using UnityEngine;

/// <summary>
/// 子弹皮肤管理器
/// </summary>
public class BulletSkinManager
{
    /// <summary>
    /// 默认火箭弹效果
    /// </summary>
    /// <returns></returns>
    public BulletSkin GetBazookaBullet(string bulletSkinName, string sceneName)
    {
        return new BazookaDefaultBulletSkin(bulletSkinName, sceneName);
    }

    /// <summary>
    /// 默认左轮枪效果
    /// </summary>
    /// <returns></returns>
    public BulletSkin GetRevolverBullet(string bulletSkinName, string sceneName)
    {
        return new RevolverDefaultBulletSkin(bulletSkinName, sceneName);
    }

    /// <summary>
    /// 默认狙击枪效果
    /// </summary>
    /// <returns></returns>
    public BulletSkin GetSniperBullet(string bulletSkinName, string sceneName)
    {
        return new SniperDefaultBulletSkin(bulletSkinName, sceneName);
    }

    /// <summary>
    /// 默认忍者效果
    /// </summary>
    /// <returns></returns>
    public BulletSkin GetNinjiaBullet(string bulletSkinName, string sceneName)
    {
        return new NinjiaDefaultBulletSkin(bulletSkinName, sceneName);
    }

    /// <summary>
    /// 默认火魔法效果
    /// </summary>
    /// <returns></returns>
    public BulletSkin GetFireMagicBullet(string bulletSkinName, string sceneName)
    {
        return new FiremagicDefaultBulletSkin(bulletSkinName, sceneName);
    }

    /// <summary>
    /// 默认弓箭手效果
    /// </summary>
    /// <returns></returns>
    public BulletSkin GetBowManBullet(string bulletSkinName, string sceneName)
    {
        return new BowmanDefaultBulletSkin(bulletSkinName, sceneName);
    }

    /// <summary>
    /// 默认玛丽卡效果
    /// </summary>
    /// <returns></returns>
    public BulletSkin GetPoliceBullet(string bulletSkinName, string sceneName)
    {
        return new PoliceDefaultBulletSkin(bulletSkinName, sceneName);
    }

    /// <summary>
    /// 默认布莱克曼效果
    /// </summary>
    /// <returns></returns>
    public BulletSkin GetBlackmanBullet(string bulletSkinName, string sceneName)
    {
        return new BlackmanDefaultBulletSkin(bulletSkinName, sceneName);
    }
    /// <summary>
    /// Default Clown bullet skin. Unlike the others, its screen and tower effect names put an
    /// underscore before Hit.
    /// </summary>
    public BulletSkin GetClownBullet(string bulletSkinName, string sceneName)
    {
        return new ClownDefaultBulletSkin(bulletSkinName, sceneName);
    }
    /// <summary>
    /// Default Qigong bullet skin, whose three hit sounds all use Qigong_hit.
    /// </summary>
    public BulletSkin GetQigongBullet(string bulletSkinName, string sceneName)
    {
        return new QigongDefaultBulletSkin(bulletSkinName, sceneName);
    }
}

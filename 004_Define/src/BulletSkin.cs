using UnityEngine;

/// <summary>
/// 子弹皮肤
/// </summary>
public class BulletSkin
{
    /// <summary>
    /// 皮肤名
    /// </summary>
    string bulletSkinName;
    /// <summary>
    /// 子弹皮肤
    /// </summary>
    protected string bulletSkin;
    /// <summary>
    /// 开枪特效
    /// </summary>
    protected string fireEffect;
    /// <summary>
    /// 开枪音效
    /// </summary>
    protected string fireSound;
    /// <summary>
    /// 打人音效
    /// </summary>
    protected string bodyHitSound;
    /// <summary>
    /// 打地图音效
    /// </summary>
    protected string screenHitSound;
    /// <summary>
    /// 打子弹音效
    /// </summary>
    protected string bulletHitSound;
    /// <summary>
    /// 打子弹
    /// </summary>
    protected string bulletHit;
    /// <summary>
    /// 打头
    /// </summary>
    protected string headHit;
    /// <summary>
    /// 打身体
    /// </summary>
    protected string bodyHit;
    /// <summary>
    /// 打塔
    /// </summary>
    protected string towerHit;
    /// <summary>
    /// 打场景
    /// </summary>
    protected string screenHit;
    /// <summary>
    /// 打怪物
    /// </summary>
    protected string enemyHit;
    /// <summary>
    /// 额外伤害
    /// </summary>
    protected int[] addDamage;
    /// <summary>
    /// sceneName is not stored here; subclasses use it to build scene-specific effect keys.
    /// </summary>
    public BulletSkin(string bulletSkinName, string sceneName)
    {
        this.bulletSkinName = bulletSkinName;
        // Stays null unless a subclass sets it, so callers of EnemyHit must handle null.
        enemyHit = null;
    }
    /// <summary>
    /// 子弹皮肤
    /// </summary>
    public string BulletSKIN
    {
        get { return bulletSkin; }
    }

    /// <summary>
    /// 开枪特效
    /// </summary>
    public string FireEffect
    {
        get { return fireEffect; }
    }

    /// <summary>
    /// 开枪音效
    /// </summary>
    public string FireSound
    {
        get { return fireSound; }
    }

    /// <summary>
    /// 子弹碰撞结束特效
    /// </summary>
    public string BulletHit
    {
        get { return bulletHit; }
    }
    /// <summary>
    /// 爆头特效
    /// </summary>
    public string HeadHit
    {
        get { return headHit; }
    }
    /// <summary>
    /// 爆身体特效
    /// </summary>
    public string BodyHit
    {
        get { return bodyHit; }
    }
    /// <summary>
    /// 碰场景
    /// </summary>
    public string ScreenHit
    {
        get { return screenHit; }
    }
    /// <summary>
    /// 击杀音效
    /// </summary>
    public string BodyHitSound
    {
        get { return bodyHitSound; }
    }
    /// <summary>
    /// 碰场景音效
    /// </summary>
    public string ScreenHitSound
    {
        get { return screenHitSound; }
    }

    /// <summary>
    /// 碰子弹音效
    /// </summary>
    public string BulletHitSound
    {
        get { return bulletHitSound; }
    }

    /// <summary>
    /// 额外伤害
    /// </summary>
    public int[] AddDamage
    {
        get { return addDamage; }
    }

    /// <summary>
    /// 碰工厂特效
    /// </summary>
    public string TowerHit
    {
        get { return towerHit; }
    }

    /// <summary>
    /// 皮肤名
    /// </summary>
    public string BulletSkinName
    {
        get { return bulletSkinName; }
    }

    /// <summary>
    /// Null for every default skin except the bazooka, which reuses its tower hit.
    /// </summary>
    public string EnemyHit
    {
        get { return enemyHit; }
    }
}

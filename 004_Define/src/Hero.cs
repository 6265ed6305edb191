/*
 * Describes each playable hero in two layers: Hero subclasses hold fixed stats such as fire point,
 * aim speed and angle limits, and IHeroType subclasses tie one Hero to its bullet type, character
 * behaviour, skin and optional components. HeroManager builds an IHeroType from a name by
 * reflection, passing the hero skin, bullet skin and scene name. The IHeroType base constructor
 * calls GetHero, so the Hero object exists before SetHeroProperty copies player values into it
 * through Hero.SetHero. Per-hero differences live in overrides: damage routing, aim direction,
 * fire point placement and restart hooks. HeroManager also caches hero icon sprites keyed by hero
 * type name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;

/// <summary>
/// Base stat holder: subclass constructors set the fixed fields, and SetHero fills the values that
/// come from a PlayerProperty, so hp, reload time, capacity and storage times hold defaults until
/// SetHero runs.
/// </summary>
public class Hero {

    protected string url;

    protected float aimSpeed;
    protected float hp;
    protected float reloadTime;
    protected int bulletCapacity;//弹夹子弹数量

    protected int preloadNum;      //预加载。同时加载的子弹
    protected Vector3 firePoint;

    protected float[] storageTime;   //蓄力瞄准的时间
    protected float exChangeCD;

    protected float offectAngleZ;

    protected float offectAngleMinZ;

    protected float offectAngleMaxZ;
    protected HeroType heroType;

    public Hero() {

    }
    public string URL {
        get { return url; }
    }

    public float AimSpeed {
        get { return aimSpeed; }
    }

    public HeroType HeroType {
        get { return heroType; }
    }

    public int BulletCapacity {
        get { return bulletCapacity; }
    }

    public float Hp {
        get { return hp; }
    }

    public float ReloadTime {
        get { return reloadTime; }
    }

    public float OffectAngleZ {
        get { return offectAngleZ; }
    }

    public float OffectAngleMinZ {
        get { return offectAngleMinZ; }
    }

    public float OffectAngleMaxZ {
        get { return offectAngleMaxZ; }
    }

    public int PreloadNum {
        get { return preloadNum; }            
    }

    public Vector3 FirePoint {
        get { return firePoint; }
    }

    public float[] StorageTime {
        get { return storageTime; }
    }

    public float ExChangeCD {
        get { return exChangeCD; }
    }

    /// <summary>
    /// Copies capacity, reload time and hp from the player property and builds the two charge
    /// thresholds; an override that skips the base call, such as the sniper's, has to set the same
    /// fields itself.
    /// </summary>
    public virtual void SetHero(PlayerProperty pp) {
        bulletCapacity = pp.BulletCapacity;
        reloadTime = pp.ReloadTime;
        hp = pp.Hp;
        // Two charge thresholds in seconds; IHeroType.GetStorageTime reads the last entry, and
        // this array stays null until SetHero runs.
        storageTime = new float[2];
        storageTime[0] = pp.AimLineASX;
        storageTime[1] = pp.AimLineMaxAsTime;
        // The swap cooldown is fixed at 6 whatever the player property holds.
        exChangeCD = 6;
    }

    public virtual float GetAutoAimValue(ShootBehaviour sb,float aimValue) {
        return aimValue;
    }

}

/// <summary>
/// Bazooka: attaches a ShellSpecialEffect component and returns -1 from AimDirection for any
/// distance.
/// </summary>
public class BazookaHero : IHeroType {

    /// <summary>
    /// Created by AddComponent; ReStart dereferences it, so AddComponent has to run first.
    /// </summary>
    ShellSpecialEffect shell;
    public BazookaHero(string heroSkin, string bulletSkin, string sceneName) : base(heroSkin, bulletSkin, sceneName) {
        aimAction = AimAction.HaveAction;
    }

    public override IBulletType GetBulletProperty() {
        return new BazookaBulletType(HeroType.Bazooka.ToString(), bulletSkin, sceneName);
    }

    /// <summary>
    /// Creates the property object on the first call and returns the same instance afterwards; the
    /// base constructor relies on this when it calls GetHero before this class's constructor body
    /// runs.
    /// </summary>
    public override Hero GetHero() {
        if (hero == null) {
            hero = new BazookaHeroProperty();
        }
        return hero;
    }
    /// <summary>
    /// Bazooka has no character behaviour, so this returns null.
    /// </summary>
    public override HeroCharacter GetHeroCharacter(ShootBehaviour sb) {
        return null;
    }

    public override HeroSkin GetHeroSkin(ShootBehaviour sb) {
        return Singleton<HeroSkinManager>.Instance.GetBazookaSkin(heroSkin,sb);
    }

    public override void AddComponent(GameObject go) {
        shell = go.AddComponent<ShellSpecialEffect>();
    }

    public override void ReStart() {
        shell.Reset();
    }

    /// <summary>
    /// Ignores distance and returns -1, where the base returns the sign of the distance.
    /// </summary>
    public override float AimDirection(float distance) {
        return -1;
    }
}

public class RevolverHero : IHeroType {

    public RevolverHero(string heroSkin, string bulletSkin, string sceneName) : base(heroSkin, bulletSkin, sceneName) {
        aimAction = AimAction.HaveAction;
    }

    public override Hero GetHero() {
        if (hero == null) {
            hero = new RevolverHeroProperty();
        }
        return hero;
    }

    public override IBulletType GetBulletProperty() {
        return new RevolverBulletType(HeroType.Revolver.ToString(), bulletSkin, sceneName);
    }

    public override HeroCharacter GetHeroCharacter(ShootBehaviour sb) {
        return null;
    }

    public override HeroSkin GetHeroSkin(ShootBehaviour sb) {
        return Singleton<HeroSkinManager>.Instance.GetRevolverSkin(heroSkin, sb);
    }
}

public class SniperHero : IHeroType {

    public SniperHero(string heroSkin, string bulletSkin, string sceneName) : base(heroSkin, bulletSkin, sceneName) {
        aimAction = AimAction.HaveAction;
    }

    public override Hero GetHero() {
        if (hero == null) {
            hero = new SniperHeroProperty();
        }
        return hero;
    }
    public override IBulletType GetBulletProperty() {
        return new SniperBulletType(HeroType.Sniper.ToString(), bulletSkin, sceneName);
    }
    public override HeroCharacter GetHeroCharacter(ShootBehaviour sb) {
        return new SniperCharacter(sb);
    }

    public override HeroSkin GetHeroSkin(ShootBehaviour sb) {
        return Singleton<HeroSkinManager>.Instance.GetSniperSkin(heroSkin, sb);
    }
}

public class NinjiaHero : IHeroType {

    public NinjiaHero(string heroSkin, string bulletSkin, string sceneName) : base(heroSkin, bulletSkin, sceneName) {
        aimAction = AimAction.NoAction;
    }

    public override Hero GetHero() {
        if (hero == null) {
            hero = new NinjiaHeroProperty();
        }
        return hero;
    }

    public override IBulletType GetBulletProperty() {
        return new NinjiaBulletType(HeroType.Ninjia.ToString(), bulletSkin, sceneName);
    }
    public override HeroCharacter GetHeroCharacter(ShootBehaviour sb) {
        return new NinjiaCharacter(sb);
    }

    public override HeroSkin GetHeroSkin(ShootBehaviour sb) {
        return Singleton<HeroSkinManager>.Instance.GetNinjiaSkin(heroSkin, sb);
    }
}

public class FiremagicHero : IHeroType {

    public FiremagicHero(string heroSkin, string bulletSkin, string sceneName) : base(heroSkin, bulletSkin, sceneName) {
        aimAction = AimAction.HaveAction;
    }

    public override Hero GetHero() {
        if(hero == null) {
            hero = new FiremagicHeroProperty();
        }
        return hero;
    }

    public override IBulletType GetBulletProperty() {
        return new FiremagicBulletType(HeroType.Firemagic.ToString(), bulletSkin, sceneName);
    }
    public override HeroCharacter GetHeroCharacter(ShootBehaviour sb) {
        return new FiremagicCharacter(sb);
    }

    public override HeroSkin GetHeroSkin(ShootBehaviour sb) {
        return Singleton<HeroSkinManager>.Instance.GetFireMagicSkin(heroSkin, sb);
    }

}

public class BowmanHero : IHeroType {

    /// <summary>
    /// Added by AddComponent; ReStart calls Show on it, so AddComponent must come first.
    /// </summary>
    BowmanAnim ba;

    public BowmanHero(string heroSkin, string bulletSkin, string sceneName) : base(heroSkin, bulletSkin, sceneName) {
        aimAction = AimAction.HaveAction;
    }

    public override Hero GetHero() {
        if(hero == null) {
            hero = new BowmanHeroProperty();
        }
        return hero;
    }


    public override IBulletType GetBulletProperty() {
        return new BowmanBulletType(HeroType.Bowman.ToString(), bulletSkin, sceneName);
    }
    public override HeroCharacter GetHeroCharacter(ShootBehaviour sb) {
        return new BowmanCharacter(sb);
    }

    public override HeroSkin GetHeroSkin(ShootBehaviour sb) {
        return Singleton<HeroSkinManager>.Instance.GetBowManSkin(heroSkin, sb);
    }

    public override void AddComponent(GameObject go) {
        ba = go.AddComponent<BowmanAnim>();
    }

    public override void ReStart() {
        ba.Show();
    }

}

public class PoliceHero : IHeroType {

    public PoliceHero(string heroSkin, string bulletSkin, string sceneName) : base(heroSkin, bulletSkin, sceneName) {
        aimAction = AimAction.HaveAction;
        // Replaces the default of 1 set by the base constructor, which runs before this body.
        fireNum = 3;
    }

    public override Hero GetHero() {
        if (hero == null) {
            hero = new PoliceHeroProperty();
        }
        return hero;
    }

    public override IBulletType GetBulletProperty() {
        return new PoliceBulletType(HeroType.Police.ToString(), bulletSkin, sceneName);
    }
    public override HeroCharacter GetHeroCharacter(ShootBehaviour sb) {
        return new PoliceCharacter(sb);
    }

    public override HeroSkin GetHeroSkin(ShootBehaviour sb) {
        return Singleton<HeroSkinManager>.Instance.GetPoliceSkin(heroSkin, sb);
    }



}

public class BlackmanHero : IHeroType {
    /// <summary>
    /// Resolved lazily from the ShootBehaviour's heroSkill on the first TakeDamage call.
    /// </summary>
    BlackmanLightShieldSkill skill;

    public BlackmanHero(string heroSkin, string bulletSkin, string sceneName) : base(heroSkin, bulletSkin, sceneName) {
        aimAction = AimAction.HaveAction;
    }

    public override Hero GetHero() {
        if (hero == null) {
            hero = new BlackmanHeroProperty();
        }
        return hero;
    }

    public override IBulletType GetBulletProperty() {
        return new BlackmanBulletType(HeroType.Blackman.ToString(), bulletSkin, sceneName);
    }

    public override HeroCharacter GetHeroCharacter(ShootBehaviour sb) {
        return new BlackmanCharacter(sb);
    }

    public override HeroSkin GetHeroSkin(ShootBehaviour sb) {
        return Singleton<HeroSkinManager>.Instance.GetBlackmanSkin(heroSkin, sb);
    }

    /// <summary>
    /// While the shield skill's isTrigger is nonzero, damage is handed to the skill and
    /// ShootBehaviour.OnTakeDamage is not called; otherwise the base path applies it.
    /// </summary>
    public override void TakeDamage(ShootBehaviour sb, float damage, bool ishit, bool ishead, bool igonre) {
        // If heroSkill is not a BlackmanLightShieldSkill the cast gives null, and the lookup
        // repeats on the next hit.
        if (skill == null)
            skill = sb.heroSkill as BlackmanLightShieldSkill;

        if (skill != null && skill.isTrigger != 0) {
            skill.AddDamage(damage);
            return;
        }
        base.TakeDamage(sb, damage, ishit, ishead, igonre);
    }
}

public class ClownHero : IHeroType {

    public ClownHero(string heroSkin, string bulletSkin, string sceneName) : base(heroSkin, bulletSkin, sceneName) {
        aimAction = AimAction.NoAction;
    }

    public override Hero GetHero() {
        if (hero == null) {
            hero = new ClownHeroProperty();
        }
        return hero;
    }

    public override IBulletType GetBulletProperty() {
        return new ClownBulletType(HeroType.Clown.ToString(), bulletSkin, sceneName);
    }
    public override HeroCharacter GetHeroCharacter(ShootBehaviour sb) {
        return new ClownCharacter(sb);
    }

    public override HeroSkin GetHeroSkin(ShootBehaviour sb) {
        return Singleton<HeroSkinManager>.Instance.GetClownSkin(heroSkin, sb);
    }
}

public class QigongHero : IHeroType {
    public QigongHero(string heroSkin, string bulletSkin, string sceneName) : base(heroSkin, bulletSkin, sceneName) {
        aimAction = AimAction.NoAction;
    }

    public override Hero GetHero() {
        if (hero == null) {
            hero = new QigongHeroProperty();
        }
        return hero;
    }

    public override IBulletType GetBulletProperty() {
        return new QigongBulletType(HeroType.Qigong.ToString(), bulletSkin, sceneName);
    }
    public override HeroCharacter GetHeroCharacter(ShootBehaviour sb) {
        return new QigongCharacter(sb);
    }

    public override HeroSkin GetHeroSkin(ShootBehaviour sb) {
        return Singleton<HeroSkinManager>.Instance.GetQigongSkin(heroSkin, sb);
    }

    /// <summary>
    /// Moves the fire point by aim value band while keeping the hero's configured z: below 25 it
    /// uses the hero's default fire point, 25 up to 40 uses y -0.1, 40 through 50 uses y -0.35 and
    /// above 50 uses y -0.4; for example 45 places it at (-0.45, -0.35, z).
    /// </summary>
    public override void SetAimValue(ShootBehaviour sb, float aimValue) {
        if (aimValue >= 25 && aimValue < 40) {
            sb.firePoint.transform.localPosition = new Vector3(-0.45f, -0.1f, hero.FirePoint.z);
        }
        else if (aimValue >= 40 && aimValue <= 50) {
            sb.firePoint.transform.localPosition = new Vector3(-0.45f, -0.35f, hero.FirePoint.z);
        }
        else if (aimValue > 50) {
            sb.firePoint.transform.localPosition = new Vector3(-0.45f, -0.4f, hero.FirePoint.z);
        }
        else {
            sb.firePoint.transform.localPosition = hero.FirePoint;
        }
    }
}

/// <summary>
/// Abstract per-hero strategy: subclasses supply the Hero stats, bullet type, character behaviour
/// and skin, and may override damage routing, aim direction, fire point adjustment, component setup
/// and restart.
/// </summary>
public abstract class IHeroType {
    /// <summary>
    /// False from construction; LoadHeroSoundFinish sets it true, and QigongCharacter waits on it
    /// before assigning its audio clip.
    /// </summary>
    public bool loadSoundsFinish { get; protected set; }


    /// <summary>
    /// 射击次数
    /// </summary>
    public int fireNum { get; protected set; }
    public PlayerProperty playerProperty;
    public string bulletSkin;
    protected string sceneName;

    public string heroSkin;
    /// <summary>
    /// Filled by the subclass's GetHero; SetHeroProperty and QigongHero.SetAimValue read it
    /// directly.
    /// </summary>
    protected Hero hero { get; set; }

    public AimAction aimAction { get; set; }
    public IHeroType(string heroSkin, string bulletSkin, string sceneName) {
        // Default of one shot per fire; subclass constructors run after this and may replace it,
        // as PoliceHero does with 3.
        fireNum = 1;
        this.bulletSkin = bulletSkin;
        this.sceneName = sceneName;
        this.heroSkin = heroSkin;
        loadSoundsFinish = false;
        // Calls the abstract GetHero from the base constructor, so the Hero object exists as soon
        // as construction finishes; subclass GetHero overrides must not depend on fields set in
        // their own constructor body.
        LoadHeroSound(GetHero());
    }
    public float beforeshake { get; set; }
    public abstract Hero GetHero();

    public abstract HeroSkin GetHeroSkin(ShootBehaviour sb);

    /// <summary>
    /// Forwards player values to the Hero created during construction; until this runs, StorageTime
    /// is null and GetStorageTime throws.
    /// </summary>
    public void SetHeroProperty(PlayerProperty pp) {
        hero.SetHero(pp);
    }

    public abstract IBulletType GetBulletProperty();

    public abstract HeroCharacter GetHeroCharacter(ShootBehaviour sb);

    /// <summary>
    /// Hook for attaching extra MonoBehaviours; Bazooka and Bowman keep what they add and use it in
    /// ReStart.
    /// </summary>
    public virtual void AddComponent(GameObject go) {

    }

    public virtual void SetAimValue(ShootBehaviour sb, float aimValue) {

    }

    public virtual void ReStart() {

    }


    private void LoadHeroSound(Hero hero) {
        if (SoundManager.instance) {
        }
    }

    private void LoadHeroSoundFinish() {
        loadSoundsFinish = true;
    }

    public virtual void TakeDamage(ShootBehaviour sb, float damage, bool ishit, bool ishead, bool igonre) {
        sb.OnTakeDamage(damage, ishit, ishead, igonre);
    }

    /// <summary>
    /// Returns 1 for zero or positive distance and -1 for negative, since Mathf.Sign treats zero as
    /// positive; e.g. -3 gives -1.
    /// </summary>
    public virtual float AimDirection(float distance) {
        return Mathf.Sign(distance);
    }

    /// <summary>
    /// Picks a random charge time between 0 and the last storage threshold, both ends inclusive for
    /// the float Range; with thresholds {1, 2} the result lies in [0, 2].
    /// </summary>
    public float GetStorageTime() {
        return UnityEngine.Random.Range(0, GetHero().StorageTime[GetHero().StorageTime.Length - 1]);
    }
}

public class HeroManager : Singleton<HeroManager> {
    Dictionary<NullFunc, GameObject> weaponDict = new Dictionary<NullFunc, GameObject>();

    Dictionary<string, Sprite> heroIcons;

    /// <summary>
    /// Builds the type name as heroName plus "Hero" and matches it case-insensitively, so "sniper"
    /// resolves to SniperHero; the three strings go to the (heroSkin, bulletSkin, sceneName)
    /// constructor.
    /// </summary>
    public IHeroType GetHeroType(string heroName, string heroSkin = "Default", string bulletSkin = "Default", string sceneName = "Forest") {
        IHeroType hero = (IHeroType)GetType().Assembly.CreateInstance(heroName + "Hero", true,
                BindingFlags.Default, null, new string[] { heroSkin, bulletSkin, sceneName }, null, null);
        // CreateInstance returns null when no type of that name exists in this assembly; the null
        // is logged and still returned to the caller.
        if (hero == null) {
            Debug.LogError("hero 是空的");
        }
        return hero;
    }

    /// <summary>
    /// 加载角色图片
    /// </summary>
    public void LoadHeroIcons() {
        // Loads the icon list only once; later calls keep the existing dictionary.
        if (heroIcons == null) {
            heroIcons = new Dictionary<string, Sprite>();
            List<Sprite> sprites = Resources.Load<ResourcesAssets>("Image/HeroIcon/HeroIcons").Sprites;
            foreach (Sprite item in sprites) {
                // Keys are sprite names, so two sprites sharing a name make Dictionary.Add throw.
                heroIcons.Add(item.name, item);
            }
        }

    }


    /// <summary>
    /// 得到角色图片
    /// </summary>
    public Sprite GetHeroIcon(HeroType type) {
        Sprite temp;
        // Looks up by the enum name, e.g. HeroType.Sniper uses the key "Sniper"; heroIcons is null
        // until LoadHeroIcons runs, so that call must come first.
        if (heroIcons.TryGetValue(type.ToString(), out temp)) {
            return temp;
        }
        Debug.LogError(type + " 该角色图片不存在");
        return null;
    }


}

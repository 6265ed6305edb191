/*
 * Base for hero skins. A subclass constructor runs this constructor first, which stores the
 * ShootBehaviour and id and, for any id other than Default, loads a SkinProperty row; the subclass
 * then sets the skin and sound names. SkinPropertyApply() adds those stats to the ShootBehaviour,
 * and SkinPropertyApply(skill) may lower a skill's consume.
 */
using UnityEngine;

public abstract class HeroSkin
{
    /// <summary>
    /// 拥有的射击行为
    /// </summary>
    protected ShootBehaviour shootBehaviour;
    /// <summary>
    /// 英雄皮肤
    /// </summary>
    protected string heroSkin;
    /// <summary>
    /// 死亡声音
    /// </summary>
    protected string dieSound;
    /// <summary>
    /// 装弹声音
    /// </summary>
    protected string reloadSound;
    /// <summary>
    /// 打头音效
    /// </summary>
    protected string headHitSound;
    /// <summary>
    /// 额外伤害
    /// </summary>
    protected int[] addDamage;
    /// <summary>
    /// 皮肤属性
    /// </summary>
    protected SkinProperty skinProperty;

    /// <summary>
    /// The skin id as passed in; Default means no stat bonuses are loaded or applied.
    /// </summary>
    public string id;

    /// <summary>
    /// Each subclass returns a new skill object bound to its ShootBehaviour.
    /// </summary>
    public abstract HeroSkill GetHeroSkill();

    public HeroSkin(ShootBehaviour shootBehaviour, string Id, HeroType heroType)
    {
        this.shootBehaviour = shootBehaviour;
        id = Id;
        // The lookup key joins the hero type and the id, e.g. Sniper and White give
        // Skin_Sniper_White. If nothing fills skinProperty, it stays null and both apply methods
        // return early.
        if (Id != "Default")
        {
            Singleton<JsonDateManager>.Instance.GetInfo<SkinProperty>(ref skinProperty, Singleton<JsonDateManager>.Instance.SkinPropertyInfo, "ID",
                "Skin_"+heroType.ToString() + "_" + Id);
        }
    }
    /// <summary>
    /// 皮肤
    /// </summary>
    public string HeroSKIN
    {
        get { return heroSkin; }
    }
    /// <summary>
    /// 死亡音效
    /// </summary>
    public string DieSound
    {
        get { return dieSound; }
    }
    /// <summary>
    /// 额外伤害
    /// </summary>
    public int[] AddDamage
    {
        get { return addDamage; }
    }
    /// <summary>
    /// 装弹音效
    /// </summary>
    public string ReloadSound
    {
        get { return reloadSound; }
    }
    /// <summary>
    /// 打头音效
    /// </summary>
    public string HeadHitSound
    {
        get { return headHitSound; }
    }

    public virtual void SkinPropertyApply()
    {
        if (id == "Default" || skinProperty == null)
            return;
        
        var vscale = shootBehaviour.aimLine.transform.localScale;
        // AimLine is a percentage: 20 scales the aim line's x by 1.2. Dividing by 100f avoids
        // integer division.
        vscale.x *= (1 + skinProperty.AimLine / 100f);
        shootBehaviour.aimLine.transform.localScale = vscale;

        shootBehaviour.hp += skinProperty.Hp;

        shootBehaviour.extraAttributes.addDamage += skinProperty.Damage;

        shootBehaviour.extraAttributes.reloadSpeed *= (1 + skinProperty.ReloadSpeed / 100f);

        shootBehaviour.bulletCapacity += skinProperty.BulletCapacity;

        shootBehaviour.extraAttributes.addBulletSpeed += skinProperty.BulletSpeed;

        shootBehaviour.extraAttributes.fireSpeed *= (1 + skinProperty.FireSpeed / 100f);

        // Unlike the lines above, this assigns rather than adds, replacing any earlier rate.
        shootBehaviour.extraAttributes.notConsumeMoveEnergyRate = skinProperty.MoveConsumeRate;
    }

    public virtual void SkinPropertyApply(HeroSkill skill)
    {
        if (skinProperty == null)
            return;

        // Random.Range with int arguments returns 0 to 99, so a SkillConsumeRate of 30 gives a 30%
        // chance. With SkillConsume 2, consume 5 drops to 3, while consume 1 is left unchanged.
        if (Random.Range(0, 100) < skinProperty.SkillConsumeRate &&
            skill.consume >= skinProperty.SkillConsume)
            skill.consume -= skinProperty.SkillConsume;
    }
}

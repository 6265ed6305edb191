/*
 * Default Bowman hero skin with a BowmanFixedBodySkill and die and head-hit sounds named from the
 * hero type, e.g. Bowman_die; reloadSound is never assigned, so ReloadSound returns null.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class BowmanDefaultHeroSkin : HeroSkin
{
    public BowmanDefaultHeroSkin(ShootBehaviour shootBehaviour, string Id, HeroType heroType) : base(shootBehaviour, Id, heroType)
    {
        heroSkin = "Default";
        string HeroName = heroType.ToString();
        dieSound = $"{heroType}_die";
        headHitSound = $"{heroType}_headhit";
    }

    public override HeroSkill GetHeroSkill()
    {
        return new BowmanFixedBodySkill(shootBehaviour, "Bowman_001");
    }
}

/*
 * Default Police hero skin: die, reload and head-hit sound names are built from the hero type, and
 * each GetHeroSkill call returns a new PoliceStrafeSkill with id Police_001.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class PoliceDefaultHeroSkin : HeroSkin
{
    public PoliceDefaultHeroSkin(ShootBehaviour shootBehaviour, string Id, HeroType heroType) : base(shootBehaviour, Id, heroType)
    {
        heroSkin = "Default";
        string HeroName = heroType.ToString();
        dieSound = $"{heroType}_die";
        reloadSound = $"{heroType}_reload";
        headHitSound = $"{heroType}_headhit";
    }

    public override HeroSkill GetHeroSkill()
    {
        return new PoliceStrafeSkill(shootBehaviour, "Police_001");
    }
}

/*
 * Default bazooka hero skin: die, reload and head-hit sound names are built from the hero type,
 * e.g. Bazooka gives Bazooka_die, and each GetHeroSkill call returns a new BazookaSplitSkill with
 * id Bazooka_001.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class BazookaDefaultHeroSkin : HeroSkin
{
    public BazookaDefaultHeroSkin(ShootBehaviour shootBehaviour, string skin, HeroType heroType) : base(shootBehaviour, skin, heroType)
    {
        heroSkin = "Default";
        string HeroName = heroType.ToString();
        dieSound = $"{heroType}_die";
        reloadSound = $"{heroType}_reload";
        headHitSound = $"{heroType}_headhit";
    }

    public override HeroSkill GetHeroSkill()
    {
        return new BazookaSplitSkill(shootBehaviour,"Bazooka_001");
    }
}

/*
 * Default Blackman hero skin: die, reload and head-hit sound names are the hero type plus a
 * suffix, and each GetHeroSkill call returns a new BlackmanLightShieldSkill with id Blackman_001.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class BlackmanDefaultHeroSkin : HeroSkin
{
    public BlackmanDefaultHeroSkin(ShootBehaviour shootBehaviour, string Id, HeroType heroType) : base(shootBehaviour, Id, heroType)
    {
        heroSkin = "Default";
        string HeroName = heroType.ToString();
        dieSound = $"{heroType}_die";
        reloadSound = $"{heroType}_reload";
        headHitSound = $"{heroType}_headhit";
    }

    public override HeroSkill GetHeroSkill()
    {
        return new BlackmanLightShieldSkill(shootBehaviour, "Blackman_001");
    }
}

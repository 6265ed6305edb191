/*
 * Default Sniper hero skin: die, reload and head-hit sounds come from the hero type, and the skill
 * is a SniperParcloseSkill with id Sniper_001.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class SniperGirlDefaultHeroSkin : HeroSkin
{
    public SniperGirlDefaultHeroSkin(ShootBehaviour sb, string skin, HeroType heroType) : base(sb, skin, heroType)
    {
        heroSkin = "Default";
        string HeroName = heroType.ToString();
        dieSound = $"{heroType}_die";;
        reloadSound = $"{heroType}_reload";
        headHitSound = $"{heroType}_headhit";
    }

    public override HeroSkill GetHeroSkill()
    {
        return new SniperParcloseSkill(shootBehaviour, "Sniper_001");
    }
}

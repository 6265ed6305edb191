/*
 * Default Clown hero skin with no reload sound and a ClownMagicPokerSkill.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class ClownDefaultHeroSkin : HeroSkin
{
    public ClownDefaultHeroSkin(ShootBehaviour shootBehaviour, string Id, HeroType heroType) : base(shootBehaviour, Id, heroType)
    {
        heroSkin = "Default";
        string HeroName = heroType.ToString();
        dieSound = $"{heroType}_die";
        reloadSound = null;
        // Built from the HeroType.Clown constant rather than the heroType argument, so it stays
        // Clown_headhit whatever type is passed in.
        headHitSound = $"{HeroType.Clown}_headhit";
    }

    public override HeroSkill GetHeroSkill()
    {
        return new ClownMagicPokerSkill(shootBehaviour, "Clown_001");
    }
}

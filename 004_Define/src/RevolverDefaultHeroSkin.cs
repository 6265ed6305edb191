/*
 * Default Revolver hero skin with a RevolverDuelSkill. Its sound names use the heroType string,
 * e.g. Revolver_die, Revolver_reload and Revolver_headhit.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class RevolverDefaultHeroSkin : HeroSkin
{
    public RevolverDefaultHeroSkin(ShootBehaviour sb, string skin, HeroType heroType) : base(sb, skin, heroType)
    {
        heroSkin = "Default";
        string HeroName = heroType.ToString();
        dieSound = $"{HeroName}_die";
        reloadSound = $"{HeroName}_reload";
        headHitSound = $"{HeroName}_headhit";
    }

    public override HeroSkill GetHeroSkill()
    {
        return new RevolverDuelSkill(shootBehaviour, "Revolver_001");
    }
}

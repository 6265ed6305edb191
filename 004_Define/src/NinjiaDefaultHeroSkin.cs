/*
 * Default Ninjia hero skin: there is no reload sound, the die and head-hit sounds come from the
 * hero type, and the skill is a NinjiaReflectSkill with id Ninjia_001.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class NinjiaDefaultHeroSkin : HeroSkin
{
    public NinjiaDefaultHeroSkin(ShootBehaviour sb, string skin, HeroType heroType) : base(sb, skin, heroType)
    {
        heroSkin = "Default";
        string HeroName = heroType.ToString();
        dieSound = $"{heroType}_die";
        reloadSound = null;
        headHitSound = $"{heroType}_headhit";
    }

    public override HeroSkill GetHeroSkill()
    {
        return new NinjiaReflectSkill(shootBehaviour,"Ninjia_001");
    }
}

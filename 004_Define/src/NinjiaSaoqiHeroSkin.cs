/*
 * Saoqi Ninjia skin. Its names and NinjiaReflectSkill match the default Ninjia skin, and its
 * SkinPropertyApply override only calls the base, so the stats loaded from Skin_Ninjia_Saoqi are
 * what set it apart.
 */
using UnityEngine;
using Logic;

public class NinjiaSaoqiHeroSkin : HeroSkin
{
    public NinjiaSaoqiHeroSkin(ShootBehaviour sb, string skin, HeroType heroType) : base(sb, skin, heroType)
    {
        heroSkin = "Default";
        string HeroName = heroType.ToString();
        dieSound = $"{heroType}_die";
        reloadSound = null;
        headHitSound = $"{heroType}_headhit";
    }

    public override HeroSkill GetHeroSkill()
    {
        return new NinjiaReflectSkill(shootBehaviour, "Ninjia_001");
    }

    public override void SkinPropertyApply()
    {
        base.SkinPropertyApply();
    }
}

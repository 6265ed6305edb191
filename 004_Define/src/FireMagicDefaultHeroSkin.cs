/*
 * Default fire-magic hero skin: there is no reload sound, the die and head-hit sound names come
 * from the hero type, and each GetHeroSkill call returns a new FiremagicSilenceSkill with id
 * Firemagic_001.
 */
using UnityEngine;
using Logic;
/// <summary>
/// 默认皮肤
/// </summary>
public class FireMagicDefaultHeroSkin : HeroSkin
{
    public FireMagicDefaultHeroSkin(ShootBehaviour shootBehaviour, string Id, HeroType heroType) : base(shootBehaviour, Id, heroType)
    {
        heroSkin = "Default";
        string HeroName = heroType.ToString();
        dieSound = $"{heroType}_die";
        reloadSound = null;
        headHitSound = $"{heroType}_headhit";
    }

    public override HeroSkill GetHeroSkill()
    {
        return new FiremagicSilenceSkill(shootBehaviour, "Firemagic_001");
    }
}

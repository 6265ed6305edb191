/*
 * Default Qigong hero skin: there is no reload sound, the die and head-hit sound names come from
 * the hero type, and the skill is a QigongSkill with id Qigong_001.
 */
using UnityEngine;
using Logic;

/// <summary>
/// 默认皮肤
/// </summary>
public class QigongDefaultHeroSkin : HeroSkin
{
    public QigongDefaultHeroSkin(ShootBehaviour shootBehaviour, string Id, HeroType heroType) : base(shootBehaviour, Id, heroType)
    {
        heroSkin = "Default";
        string HeroName = heroType.ToString();
        dieSound = $"{heroType}_die";
        reloadSound = null;
        headHitSound = $"{heroType}_headhit";
    }

    public override HeroSkill GetHeroSkill()
    {
        return new QigongSkill(shootBehaviour, "Qigong_001");
    }
}

/*
 * White Sniper skin. Its names and skill match the default Sniper skin, and its SkinPropertyApply
 * also adds a talent.
 */
using UnityEngine;
using Logic;
/// <summary>
/// 雪人皮肤
/// </summary>
public class SniperGirlWhiteHeroSkin : HeroSkin
{
    public SniperGirlWhiteHeroSkin(ShootBehaviour sb, string skin, HeroType heroType) : base(sb, skin, heroType)
    {
        heroSkin = "Default";
        string HeroName = heroType.ToString();
        dieSound = $"{heroType}_die"; ;
        reloadSound = $"{heroType}_reload";
        headHitSound = $"{heroType}_headhit";
    }

    public override HeroSkill GetHeroSkill()
    {
        return new SniperParcloseSkill(shootBehaviour,"Sniper_001");
    }

    public override void SkinPropertyApply()
    {
        base.SkinPropertyApply();
        // After the base stat changes, a Talent whose param2 holds HitTime as text, e.g. 2 becomes
        // "2", is wrapped in a HardHeroSkinTalent and appended to the shooter's talentList.
        Talent talent = new Talent();
        talent.param2 = skinProperty.HitTime.ToString();
        HardHeroSkinTalent cs = new HardHeroSkinTalent(shootBehaviour, talent);
        shootBehaviour.talentList.Add(cs);
    }
}

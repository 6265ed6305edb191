/*
 * Singleton factory that builds a hero skin for a ShootBehaviour, with one method per hero. Only
 * the Sniper and Ninjia methods switch on the name. Every method passes the name on as the skin
 * id, so any name other than Default still loads that skin's stats. For example,
 * GetRevolverSkin("Gold", sb) builds a RevolverDefaultHeroSkin that loads Skin_Revolver_Gold.
 */
using UnityEngine;

public class HeroSkinManager : Singleton<HeroSkinManager>
{
    /// <summary>
    /// 左轮
    /// </summary>
    /// <returns></returns>
    public HeroSkin GetRevolverSkin(string skinName, ShootBehaviour sb)
    {
        return new RevolverDefaultHeroSkin(sb, skinName, HeroType.Revolver);
    }
    /// <summary>
    /// 火箭筒
    /// </summary>
    /// <param name="skinName"></param>
    /// <returns></returns>
    public HeroSkin GetBazookaSkin(string skinName, ShootBehaviour sb)
    {
        return new BazookaDefaultHeroSkin(sb, skinName, HeroType.Bazooka);
    }
    /// <summary>
    /// 雪人
    /// </summary>
    /// <param name="skinName"></param>
    /// <returns></returns>
    public HeroSkin GetSniperSkin(string skinName, ShootBehaviour sb)
    {
        HeroSkin skin = null;
        // White selects the white skin; any other name, Default included, falls through to the
        // default class.
        switch (skinName)
        {
            case "White":
                skin = new SniperGirlWhiteHeroSkin(sb, skinName, HeroType.Sniper);
                break;
            default:
                skin = new SniperGirlDefaultHeroSkin(sb, skinName, HeroType.Sniper);
                break;
        }
        return skin;
    }
    public HeroSkin GetNinjiaSkin(string skinName, ShootBehaviour sb)
    {
        HeroSkin skin = null;
        // Saoqi selects its own class; every other name gets the default Ninjia skin.
        switch (skinName)
        {
            case "Saoqi":
                skin = new NinjiaSaoqiHeroSkin(sb, skinName,HeroType.Ninjia);
                break;
            default:
                skin = new NinjiaDefaultHeroSkin(sb, skinName, HeroType.Ninjia);
                break;
        }
        return skin;
    }
    /// <summary>
    /// 法师
    /// </summary>
    /// <param name="skinName"></param>
    /// <returns></returns>
    public HeroSkin GetFireMagicSkin(string skinName, ShootBehaviour sb)
    {
        HeroSkin skin = null;
        // The skin name never changes the class here; it only decides which stats the base
        // constructor loads.
        return new FireMagicDefaultHeroSkin(sb,skinName,HeroType.Firemagic);
    }
    /// <summary>
    /// 弓箭手
    /// </summary>
    /// <param name="skinName"></param>
    /// <returns></returns>
    public HeroSkin GetBowManSkin(string skinName,ShootBehaviour sb)
    {
        return new BowmanDefaultHeroSkin(sb, skinName, HeroType.Bowman);
    }
    /// <summary>
    /// Police, Blackman, Clown and Qigong, here and below, each have a single skin class.
    /// </summary>
    public HeroSkin GetPoliceSkin(string skinName, ShootBehaviour sb)
    {
        return new PoliceDefaultHeroSkin(sb, skinName, HeroType.Police);
    }
    public HeroSkin GetBlackmanSkin(string skinName, ShootBehaviour sb)
    {
        return new BlackmanDefaultHeroSkin(sb, skinName, HeroType.Blackman);
    }
    public HeroSkin GetClownSkin(string skinName, ShootBehaviour sb)
    {
        return new ClownDefaultHeroSkin(sb, skinName, HeroType.Clown);
    }
    public HeroSkin GetQigongSkin(string skinName, ShootBehaviour sb)
    {
        return new QigongDefaultHeroSkin(sb, skinName, HeroType.Qigong);
    }
}

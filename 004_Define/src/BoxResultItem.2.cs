/*
 * Shows one reward from a box-opening result as a single UI cell. The panel gives the cell its
 * shared result list in Msg and this cell's index in ShowingNumber. It then calls Init, which
 * finds each child display element by name and hides it, and then Showitem, which picks the entry
 * and sends it by kind to one Create or Set method. That method reveals only its own element and
 * writes the caption into Info, so Init must run before Showitem. Kinds without a case leave every
 * element hidden and the caption text untouched.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BoxResultItem : MonoBehaviour
{
    /// <summary>
    /// Display elements found by child name in Init; they stay null until Init runs.
    /// </summary>
    Image Weaponimage;
    Image Coin;
    Image Ruby;
    Image Battery;

    Image Title;
    Image Tower;
    GameObject Model;
    Image Icon;
    Image Prop;

    GameObject StarGroup;
    /// <summary>
    /// Star images under WeaponStar; Setstar shows the first ones and destroys the rest.
    /// </summary>
    Image[] stars;

    Text Info;

    public BoxResultPanel panel;
    /// <summary>
    /// The panel's whole result list, shared by every cell; ShowingNumber must be a valid index
    /// into it when Showitem runs.
    /// </summary>
    public List<AllInfoProto.ShopThing> Msg;
    public int ShowingNumber;

    void Start()
    {
    }
    public void Init()
    {
        // The name comes from the runtime type, so a subclass registers its Lua table under its
        // own name.
        string LuaName = GetType().Name;
        LuaManager.Instance.InitLuaTable(LuaName);

        // Zero scale hides each image while keeping it active; each Create method restores scale
        // one on the image it uses.
        Weaponimage = transform.Find("Weapon").GetComponent<Image>(); Weaponimage.transform.localScale = Vector3.zero;
        Battery = transform.Find("Battery").GetComponent<Image>(); Battery.transform.localScale = Vector3.zero;
        Tower = transform.Find("Tower").GetComponent<Image>(); Tower.transform.localScale = Vector3.zero;
        Coin = transform.Find("Coin").GetComponent<Image>(); Coin.transform.localScale = Vector3.zero;
        Ruby = transform.Find("Ruby").GetComponent<Image>(); Ruby.transform.localScale = Vector3.zero;
        Title = transform.Find("Title").GetComponent<Image>(); Title.transform.localScale = Vector3.zero;
        Icon = transform.Find("Icon").GetComponent<Image>(); Icon.transform.localScale = Vector3.zero;
        Prop = transform.Find("Prop").GetComponent<Image>(); Prop.transform.localScale = Vector3.zero;

        Model = transform.Find("Model").gameObject; Model.SetActive(false);

        StarGroup = transform.Find("WeaponStar").gameObject;
        // Stars are collected before the group is deactivated, because GetComponentsInChildren
        // without includeInactive skips inactive objects; any Image on the group object itself is
        // included too.
        stars = StarGroup.GetComponentsInChildren<Image>();StarGroup.SetActive(false);

        Info = transform.Find("Info").GetComponent<Text>();
    }

    public void Showitem()
    {
        // Throws if ShowingNumber is outside Msg.
        AllInfoProto.ShopThing thing = (Msg[ShowingNumber]);

        Setcontent(thing);
        Debug.LogError(thing.ToString());
    }

    public void Setcontent(AllInfoProto.ShopThing thing)
    {
        // Only SetWeapon recolors Info, so the reset keeps every other kind's caption white.
        Info.color = Color.white;
        switch (thing.Kind)
        {
            case AllInfoProto.PropKind.PROP:
                CreateProp(thing.ID, thing.Num);
                break;
            case AllInfoProto.PropKind.FAME:
                break;
            case AllInfoProto.PropKind.BOX:
                break;
            case AllInfoProto.PropKind.HERO:
                // For heroes the ID is cast straight to HeroType and the default skin is used.
                CreateHero((HeroType)thing.ID, "Default");
                break;
            case AllInfoProto.PropKind.TOWER:
                CreateTower(thing.ID.ToString());
                break;
            case AllInfoProto.PropKind.SUPPLY:
                break;
            case AllInfoProto.PropKind.COLORING:
                break;
            case AllInfoProto.PropKind.SKIN:
                string skin = PropIndexUtils.GetStringIndex(thing.ID, "HeroSkin");
                // The hero comes from the ID's thousands, so ID 3002 gives HeroType 3, while the
                // skin name is looked up from the full ID.
                CreateHero((HeroType)(thing.ID / 1000), skin);
                break;
            case AllInfoProto.PropKind.WEAPON:
                // Weapon details arrive as serialized bytes in Value rather than as ID and Num.
                AllInfoProto.Weapon Weaponinfo = Define.DataZip.DeSerialize<AllInfoProto.Weapon>(thing.Value);
                SetWeapon(Weaponinfo);
                break;
            case AllInfoProto.PropKind.TITLE:
                CreateTitle(thing.ID.ToString());
                break;
            case AllInfoProto.PropKind.SHOPLIST:
                break;
            case AllInfoProto.PropKind.GOLDCOIN:
                CreateGoldcoin(thing.Num);
                break;
            case AllInfoProto.PropKind.RUBY:
                CreateRuby(thing.Num);
                break;
            case AllInfoProto.PropKind.HONOR:
                break;
            case AllInfoProto.PropKind.SUPPLY_BOX:
                break;
            case AllInfoProto.PropKind.TALENT:
                break;
            case AllInfoProto.PropKind.AD:
                break;
            case AllInfoProto.PropKind.ENERGY:
                CreateBattery(thing.Num);
                break;
        }
    }
    /// <summary>
    /// Keys 1 to 7 pick the name part of the caption's language key, while the sprite uses the
    /// number: key 4 loads "prop4" and caption key "Shopitem_MagicStone". Any other key leaves the
    /// name part empty.
    /// </summary>
    void CreateProp(int key, int num)
    {
        string propname = string.Empty;
        switch (key)
        {
            case 1:
                propname = "SuperCube";
                break;
            case 2:
                propname = "Core";
                break;
            case 3:
                propname = "Reset";
                break;
            case 4:
                propname = "MagicStone";
                break;
            case 5:
                propname = "LiquidMetal1";
                break;
            case 6:
                propname = "LiquidMetal2";
                break;
            case 7:
                propname = "LiquidMetal3";
                break;
        }
        Prop.gameObject.SetActive(true);
        Prop.transform.localScale = Vector3.one;
        Prop.sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "prop" + key) as Sprite;
        // Caption is the localized name, then "x" and the count, for example a count of 3 ends in
        // "x3".
        Info.text = Multilingual.GetLanguage("Shopitem_" + propname) + "x" + num.ToString();
    }
    /// <summary>
    /// Takes an avatar from the pool with idle animation off and initializes it with the requested
    /// skin, or "Default". It calls ChangeSkin only if Initialized returns true. The caption comes
    /// from the "Sk_&lt;hero&gt;_&lt;skin&gt;_name" key, and the avatar is placed under Model/Core.
    /// </summary>
    void CreateHero(HeroType msghero, string msgskin)
    {
        Model.SetActive(true);
        MyAvatar usehero = AvatarSystem.Instance.CreateAvatarInPool(msghero.ToString());
        usehero.isPlayIdle = false;
        if (msgskin!="Default")
        {
            if(usehero.Initialized(msghero.ToString(), msgskin, "Default"))
            {
                usehero.ChangeSkin(msgskin, "All");
            }
            Info.text = Multilingual.GetLanguage("Sk_" + msghero.ToString() + "_" + msgskin + "_name");
        }
        else
        {
            if (usehero.Initialized(msghero.ToString(), "Default", "Default"))
            {
                usehero.ChangeSkin(msgskin, "All");
            }
            Info.text = Multilingual.GetLanguage("Sk_" + msghero.ToString() + "_Default_name");
        }
        // Assigning transform.parent keeps the world position, so local scale, position and
        // rotation are reset afterwards to put the avatar at Core's origin.
        usehero.transform.parent = Model.transform.Find("Core").transform;
        usehero.transform.localScale = Vector3.one;
        usehero.transform.localPosition = Vector3.zero;
        usehero.transform.localRotation = Quaternion.identity;
    }
    /// <summary>
    /// The weapon sprite is named by the weapon's Name number. The Level image gets a rank sprite
    /// but is then hidden. The stars follow quality and star count.
    /// </summary>
    void SetWeapon(AllInfoProto.Weapon weapon)
    {
        Weaponimage.gameObject.SetActive(true);
        Weaponimage.transform.localScale = Vector3.one;

        Weaponimage.sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", weapon.Name.ToString()) as Sprite;
        Weaponimage.transform.Find("Level").GetComponent<Image>().sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "renown" + weapon.Rank) as Sprite;
        Weaponimage.transform.Find("Level").gameObject.SetActive(false);

        int quality = weapon.Quality;
        int number = weapon.Star;
        StarGroup.SetActive(true);
        Setstar(quality, number);
        // Only the last three digits of Name enter the key, so Name 2013 contributes 13.
        string namekey = "Wp_Name_" + weapon.Hero + "_" + (weapon.Name % 1000);
        Info.text = Multilingual.GetLanguage("Wp_Name_quality_" + weapon.Quality.ToString()) + Multilingual.GetLanguage(namekey);
        // Quality sets the caption color, overriding the white set in Setcontent.
        Info.color = OverrideClient.WeaponNameColor(quality);
    }
    /// <summary>
    /// Shows the first number stars with the "star" sprite for the given quality. Stars beyond that
    /// are destroyed, not hidden, so they stay gone for this cell. A number larger than
    /// stars.Length throws on indexing.
    /// </summary>
    void Setstar(int quality,int number)
    {
        StarGroup.SetActive(true);
        for (int i = 0; i < number; i++)
        {
            stars[i].gameObject.SetActive(true);
            (stars[i]).sprite = AssetBundleManager.Instance.LoadAsset("UI", "Common", "star" + quality) as Sprite;
        }
        for (int i = number; i < stars.Length; i++)
        {
            GameObject.Destroy(stars[i].gameObject,0);
        }
    }
    void CreateTower(string towername)
    {
        Tower.gameObject.SetActive(true);
        Tower.transform.localScale = Vector3.one;
        // The tower sprite and the caption key are both built from the tower ID as text.
        Tower.sprite = AssetBundleManager.Instance.LoadAsset("UI", "Common", "UI_Tower_Gather_" +towername) as Sprite;
        Info.text = Multilingual.GetLanguage("Tower_Name_" + towername);
    }
    /// <summary>
    /// No sprite is loaded here, so the Title image keeps whatever sprite it already has.
    /// </summary>
    void CreateTitle(string msg)
    {
        Title.transform.localScale = Vector3.one;
        Title.gameObject.SetActive(true);
        string titlename = Multilingual.GetLanguage("Title_" + msg);
        Info.text = titlename;
    }
    void CreateGoldcoin(int msg)
    {
        Coin.gameObject.SetActive(true);
        Coin.transform.localScale = Vector3.one;
        // The count is wrapped in a rich-text color tag, which shows as color only if the Text has
        // rich text enabled.
        Info.text = Multilingual.GetLanguage("Boxitem_coin") + "x<color=#FFD700>" + msg.ToString()+ "</color>";
    }
    void CreateRuby(int msg)
    {
        Ruby.gameObject.SetActive(true);
        Ruby.transform.localScale = Vector3.one;
        Info.text = Multilingual.GetLanguage("Boxitem_ruby") + "x<color=#FF0000>" + msg.ToString()+ "</color>";
    }
    void CreateBattery(int msg)
    {
        Battery.gameObject.SetActive(true);
        Battery.transform.localScale = Vector3.one;
        Battery.sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "ImageBattery") as Sprite;
        // Adding the char ' ' puts a space between the label and the count.
        Info.text = Multilingual.GetLanguage("Boxitem_energy")+' '+msg.ToString();
    }
    /// <summary>
    /// Loads the sprite by asset name alone, with empty bundle and scene arguments, and sets a
    /// fixed caption.
    /// </summary>
    void CreatePortrait(string iconname)
    {
        Icon.gameObject.SetActive(true);
        Icon.transform.localScale = Vector3.one;
        Icon.sprite = AssetBundleManager.Instance.LoadAsset(string.Empty, string.Empty,iconname) as Sprite;
        Info.text = "头像";
    }
}

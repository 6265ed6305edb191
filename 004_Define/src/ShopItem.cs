/*
 * Fills one shop slot from the page data held by a ShopPanel and shows it through a matching prop
 * carrier, labels, price and a hover detail panel. Inititem runs first: it finds the child widgets
 * by fixed paths and builds Corelist, one carrier per PropType. InitMouseEnter then wires the
 * hover panel into the ShopMouseEnter on the item ground. Setcontent picks the ShopThing by shop
 * type and slot index, hands it to the Create method for its PropKind, and marks the slot owned or
 * sold out from player data. Each Create method activates its own carrier, fills the texts and
 * passes the hover text to that ShopMouseEnter through SetContent.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ShopItem : MonoBehaviour
{
    public Button Objectground;
    private Text Itemname;
    private Text Info0;
    private Text Info1;
    private Text Info2;
    private Text Word;
    public Image Itemground;

    private GameObject Core;

    //商品载体控制信息表
    private Dictionary<PropType, ItemCore> Corelist;

    public Image Choosenmark;
    public Image SoldoutMark;

    public GameObject CoinImage;
    public GameObject RubyImage;
    //星数和显示
    public GameObject InfoOject;
    private GameObject StarsObject;
    private Image Level;
    private Text Price;
    //详情
    public ShopPanel Shoppanel;
    public ShopMouseEnter Coreenter;


    private Shoptype shoptype;
    private int itemnumber;
    private Define.PropKind itemkind;
    /// <summary>
    /// Set true only by SetSoldOut("alreadyOwned") and cleared at the start of every Setcontent
    /// call.
    /// </summary>
    public bool alreadyOwned;

    void Start()
    {

    }
    /// <summary>
    /// Must run once, before InitMouseEnter and Setcontent, because both use the references found
    /// here. Every lookup uses a fixed child path, so a renamed or moved child makes Find return
    /// null and the GetComponent call after it throws.
    /// </summary>
    public void Inititem()
    {
        LuaManager.Instance.InitLuaTable(GetType().Name);
        Objectground = transform.Find("Background").GetComponent<Button>();
        Itemname = transform.Find("Background/Name").GetComponent<Text>();
        Info0 = transform.Find("Background/Info0").GetComponent<Text>();//增绿色
        Info1 = transform.Find("Background/Info1").GetComponent<Text>();
        Info2 = transform.Find("Background/Info2").GetComponent<Text>();//比如魔法铭文刻印
        Word = transform.Find("Background/Word").GetComponent<Text>();//这个词只是为了和上面容纳语言改变而造成的差距而不得不多加的
        StarsObject=transform.Find("Background/ItemGround/ItemCore/WEAPON/Stargroup").gameObject;
        // Stars stay hidden until CreatStars turns them on for a weapon.
        StarsObject.SetActive(false);
        Level = transform.Find("Background/ItemGround/ItemCore/WEAPON/Level").GetComponent<Image>();//武器军衔
        Itemground = transform.Find("Background/ItemGround").GetComponent<Image>();//放图像的地方用img
        //用来placehoder触发详情面板
        Coreenter = Itemground.GetComponent<ShopMouseEnter>();


        Core = Itemground.transform.Find("ItemCore").gameObject;//放道具的载体
        //预制体中的所有gameobject的载体
        Corelist = new Dictionary<PropType, ItemCore>();//包含所有中了的东西
        // InitCore reads Core and fills the new Corelist, so it has to follow the two assignments
        // above.
        InitCore();
        //预先赋值
        Choosenmark = transform.Find("Background/ChoosenMark").GetComponent<Image>();
        SoldoutMark = transform.Find("SoldOutMark").GetComponent<Image>();
        SoldoutMark.gameObject.SetActive(false);
        Price = transform.Find("Background/Price/Text").GetComponent<Text>();
        RubyImage = transform.Find("Background/Price/RubyImage").gameObject;
        CoinImage = transform.Find("Background/Price/CoinImage").gameObject;

    }

    /// <summary>
    /// Keys each active ItemCore under Core, Core itself included, by its GameObject name parsed as
    /// a PropType, so a carrier named WEAPON becomes Corelist[PropType.WEAPON]. A name that is not
    /// a PropType member makes Enum.Parse throw, and two carriers with the same name make Add
    /// throw. GetComponentsInChildren skips inactive objects by default, so the carriers must be
    /// active in the prefab when this runs.
    /// </summary>
    private void InitCore()
    {
        ItemCore[] all = Core.transform.GetComponentsInChildren<ItemCore>();
        for (int i = 0; i < all.Length; i++)
        {
            int x = i;
            Corelist.Add((PropType)(System.Enum.Parse(typeof(PropType), all[x].name)), all[x].GetComponent<ItemCore>());
        }
        // Every carrier starts hidden; each Create method turns on only the carrier for its own
        // kind.
        foreach (var v in Corelist.Values)
        {
            v.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Coreenter is assigned in Inititem, so this must run after it. It also has to run before
    /// Setcontent: the Create methods call SetContent, which writes into the three MagicWord slots
    /// that InitTrigger creates.
    /// </summary>
    public void InitMouseEnter(Image target)
    {
        Coreenter.Detail = target;
        Coreenter.title = (target.transform.Find("Title")).GetComponent<Text>();
        Coreenter.infos = (target.transform.Find("Text")).GetComponent<Text>();
        Coreenter.MagicText = (target.transform.Find("Magics")).GetComponentsInChildren<Text>();
        Coreenter.InitTrigger();
    }

    /// <summary>
    /// The item is found by page and index: Normal uses page 0 with the coin icon, ShopBox page 1
    /// with the ruby icon, ShopCoin page 2 with the ruby icon and Special page 3 with none. The
    /// icons are only ever switched on here, so one that was switched on earlier stays visible.
    /// </summary>
    public void Setcontent(Shoptype type, int number)
    {
        // Reset on every call so a slot reused for another item does not keep the owned state. The
        // sold-out mark is hidden again and hover is restored here.
        alreadyOwned = false;
        SoldoutMark.gameObject.SetActive(false);
        Itemground.raycastTarget = true;
        shoptype = type;
        itemnumber = number;
        int price = 0;
        Define.Shop_Page P = null;
        switch (type)
        {
            case Shoptype.Normal:
                P = Shoppanel.ShopItemMessageList[0];
                CoinImage.SetActive(true);
                break;
            case Shoptype.ShopBox:
                P = Shoppanel.ShopItemMessageList[1];
                RubyImage.SetActive(true);
                break;
            case Shoptype.ShopCoin:
                P = Shoppanel.ShopItemMessageList[2];
                RubyImage.SetActive(true);
                break;
            case Shoptype.Special:
                P = Shoppanel.ShopItemMessageList[3];
                break;
        }
        // number indexes the page list directly, so it must lie inside P.page; if type matched
        // none of the cases above, P is still null and this line throws.
        Define.ShopThing Shopitem = P.page[number];
        itemkind = Shopitem.Kind;
        price = Shopitem.Price;
        switch (itemkind)
        {
            case Define.PropKind.PROP:
                CreateProp(int.Parse(Shopitem.ID), Shopitem.Num);
                Price.text = price.ToString();
                break;
            case Define.PropKind.FAME:
                break;
            case Define.PropKind.BOX:
                // The slot index picks the box: number 0 gives "1", which loads sprite
                // Treasure_shop_01, name key Shop_Box0 and description key Shopbox_1_description.
                CreateBox((number + 1).ToString(), price);
                break;
            case Define.PropKind.HERO:
                CreateAvatar((HeroType)(int.Parse(Shopitem.ID)), "Default", price);
                // Own is keyed by the hero's enum name; an entry whose isLock is false means the
                // hero is already owned.
                if (!Static.Player.Own[((HeroType)(int.Parse(Shopitem.ID))).ToString()].isLock)
                {
                    SetSoldOut("alreadyOwned");
                }
                break;
            case Define.PropKind.TOWER:
                // The sprite and text keys come from Num, while the ownership check below uses ID.
                CreateTower(Shopitem.Num.ToString(), price);
                if (Static.Player.Unlocked_Towers.Contains((int.Parse(Shopitem.ID))))
                {
                    SetSoldOut("alreadyOwned");
                }
                break;
            case Define.PropKind.SUPPLY:
                break;
            case Define.PropKind.COLORING:
                break;
            case Define.PropKind.SKIN:
                // A skin ID holds its hero in the thousands: ID 3002 gives hero 3 after the
                // division. The skin counts as owned when that hero's SkinInfo holds the full ID.
                string skinName = PropIndexUtils.GetStringIndex(int.Parse(Shopitem.ID), "HeroSkin");
                CreateAvatar((HeroType)(int.Parse(Shopitem.ID) / 1000), skinName, price);
                if (Static.Player.Own[((HeroType)(int.Parse(Shopitem.ID) / 1000)).ToString()].SkinInfo.Contains(int.Parse(Shopitem.ID)))
                {
                    SetSoldOut("alreadyOwned");
                }
                break;
            case Define.PropKind.WEAPON:
                // Value carries the serialized weapon, which DataZip unpacks into the
                // protobuf-generated Weapon type.
                AllInfoProto.Weapon weapon = Define.DataZip.DeSerialize<AllInfoProto.Weapon>(Shopitem.Value);
                CreateWeapon(weapon, Shopitem.Price);
                break;
            case Define.PropKind.TITLE:
                CreateTitle(Shopitem.ID, Shopitem.Price);
                if (Static.Player.Unlocked_Title.Contains(int.Parse(Shopitem.ID)))
                {
                    SetSoldOut("alreadyOwned");
                }
                break;
            case Define.PropKind.SHOPLIST:
                break;
            case Define.PropKind.GOLDCOIN:
                // The coin art and size are chosen by slot index, not by the item data.
                CreateCoin(number, Shopitem.Num, price);
                break;
            case Define.PropKind.AD:
                break;
            case Define.PropKind.HONOR:
                break;
            case Define.PropKind.SUPPLY_BOX:
                break;
            case Define.PropKind.TALENT:
                break;
            case Define.PropKind.ENERGY:
                CreateEnergy("", Shopitem.Num, Shopitem.Price);
                break;
        }
        // Runs after the ownership checks, so a negative Num switches the mark text to sold out,
        // while alreadyOwned stays true if it was set above.
        if (Shopitem.Num < 0)
        {
            Debug.LogError(Shopitem.Kind + "Num<0");
            SetSoldOut("soldout");
        }
    }

    /// <summary>
    /// info is always logged as an error. Only "soldout" and "alreadyOwned" change the slot; any
    /// other string only logs. Both cases turn off raycasts on Itemground, so the ShopMouseEnter on
    /// it stops getting pointer events and the hover panel no longer opens, and they turn off
    /// raycasts on the mark so it does not catch pointer events itself.
    /// </summary>
    public void SetSoldOut(string info)
    {
        Debug.LogError(info);
        if (info == "soldout")//已经卖光而且没有售卖的东西了
        {
            Itemground.raycastTarget = false;
            SoldoutMark.gameObject.SetActive(true);
            SoldoutMark.raycastTarget = false;
            SoldoutMark.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Shop_Soldout");
        }
        else if (info == "alreadyOwned")//已拥有
        {
            alreadyOwned = true;
            Itemground.raycastTarget = false;
            SoldoutMark.gameObject.SetActive(true);
            SoldoutMark.raycastTarget = false;
            SoldoutMark.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Shop_AlreadyOwned");
        }
    }
    public void Settext()
    {
    }

    /// <summary>
    /// Fills up to three green info lines. With two messages, Infos[0] and Infos[1] are shown at
    /// full scale and Infos[2] is scaled to zero; scaling keeps each object active.
    /// GetComponentsInChildren includes an Image on InfoOject itself, and the loops assume at least
    /// three Images and at most three messages.
    /// </summary>
    private void Setinfo(bool ifshow, List<string> infomessage)
    {
        Image[] Infos = InfoOject.GetComponentsInChildren<Image>();
        if (ifshow)
        {
            for (int i = 0; i < infomessage.Count; i++)
            {
                Infos[i].transform.localScale = Vector3.one;
                Infos[i].GetComponentInChildren<Text>().text = infomessage[i];
                Infos[i].GetComponentInChildren<Text>().color = new Color32(0, 210, 25, 255);
            }
            for (int j = infomessage.Count; j < 3; j++)
            {
                Infos[j].transform.localScale = Vector3.zero;
            }
        }
        else
        {
            for (int i = 0; i < Infos.Length; i++)
            {
                Infos[i].transform.localScale = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// Takes an avatar from the pool by hero name and only changes its skin and starts the idle
    /// loop when Initialized returns true. The localized name and detail keys follow
    /// Sk_&lt;hero&gt;_&lt;skin&gt;_name and Sk_&lt;hero&gt;_&lt;skin&gt;_content.
    /// </summary>
    private void CreateAvatar(HeroType msg, string skinname, int price)
    {
        Corelist[PropType.HERO].gameObject.SetActive(true);
        MyAvatar avatar = AvatarSystem.Instance.CreateAvatarInPool(msg.ToString());
        avatar.isPlayIdle = false;
        // Both branches pass the same skin to Initialized, because skinname equals "Default" in
        // the else branch.
        if (skinname != "Default")
        {
            if (avatar.Initialized(msg.ToString(), skinname, "Default"))
            {
                avatar.ChangeSkin(skinname, "All");
                avatar.PlayAnimation(AvatarAnimation.Idle, true);
            }
        }
        else
        {
            if (avatar.Initialized(msg.ToString(), "Default", "Default"))
            {
                avatar.ChangeSkin(skinname, "All");
                avatar.PlayAnimation(AvatarAnimation.Idle, true);
            }
        }

        // The pooled avatar is parented under the HERO carrier's Core child and its local
        // transform reset, so it sits at the carrier origin whatever state the pool left it in.
        avatar.transform.SetParent(Corelist[PropType.HERO].transform.Find("Core"));
        avatar.transform.localPosition = new Vector3(0, 0, 0);
        avatar.transform.localScale = Vector3.one;
        avatar.transform.localRotation = Quaternion.identity;

        string Detail = string.Empty;
        if (skinname == "Default")
        {
            Itemname.text = Multilingual.GetLanguage("Boxitem_hero");
            Info1.text = Multilingual.GetLanguage("Sk_" + msg + "_" + skinname + "_name");
            Detail = Multilingual.GetLanguage("Sk_" + msg + "_" + skinname + "_content");
        }
        else
        {
            Itemname.text = Multilingual.GetLanguage("Boxitem_skin");
            Info1.text = Multilingual.GetLanguage("Sk_" + msg + "_" + skinname + "_name");
            Detail = Multilingual.GetLanguage("Sk_" + msg + "_" + skinname + "_content");
        }
        Info0.text = string.Empty;
        Info2.text = string.Empty;
        Word.text = string.Empty;
        Price.text = price.ToString();
        Corelist[PropType.HERO].gameObject.SetActive(true);
        Coreenter.SetContent(Multilingual.GetLanguage("Shop_DetailTitle"),Detail,null);
    }

    /// <summary>
    /// msg is the tower key shared by the sprite Tower_Gather_&lt;msg&gt; and the text keys
    /// Tower_Name_&lt;msg&gt; and Tower_Info_&lt;msg&gt;.
    /// </summary>
    private void CreateTower(string msg, int price)
    {
        Corelist[PropType.TOWER].gameObject.SetActive(true);
        Corelist[PropType.TOWER].transform.Find("Image").GetComponent<Image>().sprite = AssetBundleManager.Instance.LoadAsset("UI", "Common", "Tower_Gather_" + msg) as Sprite;
        Itemname.text = Multilingual.GetLanguage("Boxitem_tower");
        Info1.text = Multilingual.GetLanguage("Tower_Name_" + msg);
        Info0.text = string.Empty;
        Info2.text = string.Empty;

        Word.text = string.Empty;

        Price.text = price.ToString();
        string Details="";
        Details = Multilingual.GetLanguage("Tower_Info_" + msg);
        Coreenter.SetContent(Multilingual.GetLanguage("Shop_DetailTitle"), Details,null);
    }

    /// <summary>
    /// Shows the weapon sprite named by its numeric Name, a quality-coloured name, its attack, its
    /// stars and a count of magic properties. The hover panel shows the localized magic names only
    /// when there is at least one.
    /// </summary>
    private void CreateWeapon(AllInfoProto.Weapon weapon, int price)
    {
        Corelist[PropType.WEAPON].gameObject.SetActive(true);
        Corelist[PropType.WEAPON].transform.GetComponent<Image>().sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", weapon.Name.ToString()) as Sprite;
        // Name keeps the weapon index in its last three digits: Name 2015 gives key
        // Wp_Name_<Hero>_15.
        string headKey = "Wp_Name_" + weapon.Hero + "_" + (weapon.Name % 1000);
        Itemname.text = Multilingual.GetLanguage("Boxitem_weapon");
        // Built only to read its Attack for Info0; the hero is taken from Name / 1000 and Exp
        // starts at 0.
        Define.Weapon Now = new Define.Weapon
        {
            Hero = ((HeroType)(weapon.Name / 1000)),
            Name = weapon.Name,
            Star = weapon.Star,
            Rank = weapon.Rank,
            Quality = weapon.Quality,
            Exp = 0,
            Featrues = weapon.Featrues
        };
        Info1.text = Multilingual.GetLanguage("Wp_Name_quality_" + weapon.Quality) + Multilingual.GetLanguage(headKey);
        Info1.color = OverrideClient.WeaponNameColor(weapon.Quality);
        Info0.text = Multilingual.GetLanguage("Weapon_Attack") + Now.Attack;
        Price.text = price.ToString();
        Level.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "renown" + weapon.Rank) as Sprite;//军衔
        // The rank sprite is loaded, yet the rank image stays hidden.
        Level.gameObject.SetActive(false);
        
        CreatStars(weapon.Quality,weapon.Star);
        if (weapon.MagicProperty.Count >= 1)
        {
            //负责做详情的List
            List<string> magics = new List<string>();
            // Each value packs a magic type in its tens and a level in its units: 123 looks up
            // index 12 in the Magic table and appends level 3 written by ToRoma.
            for (int i = 0; i < weapon.MagicProperty.Count; i++)
            {
                //属性
                string xxx = PropIndexUtils.GetStringIndex(weapon.MagicProperty[i] / 10, "Magic");
                //等级 数字是离散的
                int yy = weapon.MagicProperty[i] % 10;
                string magicIndex = Multilingual.GetLanguage("Wp_Magic_" + xxx) + OverrideClient.ToRoma(yy);
                magics.Add(magicIndex);
            }
            // Keeps the localized label up to the full-width colon and adds the count, so two
            // magics show as the label followed by *2.
            Info2.text = Multilingual.GetLanguage("Weapon_Magic").Split('：') [0]+"*"+ weapon.MagicProperty.Count;
            Info2.color=new Color32(00, 153, 07, 255);
            Word.text = string.Empty;
            // The string "null" makes SetContent store an empty detail, so only the title and
            // magic lines appear.
            Coreenter.SetContent(Multilingual.GetLanguage("Weapon_Magic"),"null",magics);
        }
        else
        {
            Info2.text = string.Empty;
            Word.text = string.Empty;
            // With no magic properties the trigger image stops receiving raycasts, so hovering
            // does not open the panel.
            Coreenter.ItemTrigger.image.raycastTarget = false;

        }
    }

    /// <summary>
    /// Shows the first number stars with sprite star&lt;quality&gt; and hides the rest: number 1
    /// shows Stars[0] and hides Stars[1] and Stars[2]. The second loop addresses indexes up to 2,
    /// so at least three star Images are needed, and a number above the array length goes out of
    /// range.
    /// </summary>
    private void CreatStars(int quality,int number)
    {
        StarsObject.SetActive(true);
        Image[] Stars = StarsObject.GetComponentsInChildren<Image>();
        for (int i = 0; i < number; i++)
        {
            Stars[i].gameObject.SetActive(true);
            Stars[i].sprite = AssetBundleManager.Instance.LoadAsset("UI", "Common", "star" + quality) as Sprite;
        }
        for(int i = number; i < 3; i++)
        {
            Stars[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// msg is the slot index plus one, so int.Parse(msg) - 1 turns it back into the slot index for
    /// the name key. The localized description is prefixed with a short colour-tagged run before
    /// going to the hover panel.
    /// </summary>
    private void CreateBox(string msg, int price)
    {
        Corelist[PropType.BOX].gameObject.SetActive(true);
        Corelist[PropType.BOX].GetComponent<Image>().sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "Treasure_shop_0" + msg) as Sprite;
        Itemname.text = (Multilingual.GetLanguage("Shop_Box" + (int.Parse(msg)-1)));
        Price.text = price.ToString();
        Info0.text = string.Empty;
        Info1.text = string.Empty;
        Info2.text = string.Empty;
        Word.text = string.Empty;
        Coreenter.SetContent(Multilingual.GetLanguage("Shop_DetailTitle"), "<color=#fff0>ssss</color>"+Multilingual.GetLanguage("Shopbox_"+msg+ "_description"), null);
    }
    /// <summary>
    /// msg is the slot index: slot 0 loads Coin_Shop_01 at 120 by 120, slot 1 140 by 140, slot 2
    /// 180 by 180 and slot 3 280 by 140. Other slots keep whatever size the carrier already had.
    /// </summary>
    private void CreateCoin(int msg, int number, int price)
    {
        Corelist[PropType.GOLDCOIN].transform.gameObject.SetActive(true);
        Corelist[PropType.GOLDCOIN].GetComponent<Image>().sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "Coin_Shop_0" + (msg + 1)) as Sprite;
        //使得每个大小不一样
        switch (msg + 1)
        {
            case 1:
                Corelist[PropType.GOLDCOIN].GetComponent<RectTransform>().sizeDelta = new Vector2(120, 120);
                break;
            case 2:
                Corelist[PropType.GOLDCOIN].GetComponent<RectTransform>().sizeDelta = new Vector2(140, 140);
                break;
            case 3:
                Corelist[PropType.GOLDCOIN].GetComponent<RectTransform>().sizeDelta = new Vector2(180, 180);
                break;
            case 4:
                Corelist[PropType.GOLDCOIN].GetComponent<RectTransform>().sizeDelta = new Vector2(280, 140);
                break;
        }
        // The name key uses the zero-based slot, unlike the one-based sprite name above.
        Itemname.text = Multilingual.GetLanguage("Shop_Coin" + msg);
        Info1.text = number.ToString();
        Info0.text = string.Empty;
        Info2.text = string.Empty;
        Word.text = string.Empty;
        Price.text = price.ToString();
    }

    /// <summary>
    /// Shows the ENERGY carrier with the battery sprite and Num as the amount; no hover content is
    /// set here.
    /// </summary>
    private void CreateEnergy(string msg, int number, int price)
    {
        Corelist[PropType.ENERGY].gameObject.SetActive(true);
        Itemname.text = Multilingual.GetLanguage("Boxitem_energy");
        Info1.text = number.ToString();
        Info0.text = string.Empty;
        Info2.text = string.Empty;
        Word.text = string.Empty;
        Price.text = price.ToString();
        Corelist[PropType.ENERGY].transform.GetComponent<Image>().sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "ImageBattery") as Sprite;
    }

    /// <summary>
    /// The localized Title_&lt;ID&gt; text is shown both on the TITLE carrier and in Info1.
    /// </summary>
    private void CreateTitle(string msg, int price)
    {
        Corelist[PropType.TITLE].gameObject.SetActive(true);
        string infor = Multilingual.GetLanguage("Title_" + msg);
        Corelist[PropType.TITLE].gameObject.GetComponentInChildren<Text>().text = infor;
        Itemname.text = Multilingual.GetLanguage("Boxitem_title");
        Info0.text = string.Empty;
        Info1.text = infor;
        Info2.text = string.Empty;
        Word.text = string.Empty;
        Price.text = price + string.Empty;
    }

    /// <summary>
    /// Ids outside 1 to 7 leave a blank sprite and empty texts but still show the PROP carrier. No
    /// price is set here; Setcontent sets it after this call.
    /// </summary>
    private void CreateProp(int id, int number)
    {
        Sprite sprite = new Sprite();
        int x = id;
        string name = string.Empty;
        string Details = string.Empty;
        string I2 = string.Empty;
        switch (x)
        {
            case 1:
                sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "SuperCube") as Sprite;
                name = Multilingual.GetLanguage("Shopitem_SuperCube");
                Details = Multilingual.GetLanguage("SuperCube_Detail");
                break;
            case 2:
                sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "Core") as Sprite;
                name = Multilingual.GetLanguage("Shopitem_Core");
                Details = Multilingual.GetLanguage("Core_Detail");
                break;
            case 3:
                sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "Reset") as Sprite;
                name = Multilingual.GetLanguage("Shopitem_Reset");
                Details = Multilingual.GetLanguage("Reset_Detail");
                break;
            case 4:
                sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "MagicStone") as Sprite;
                name = Multilingual.GetLanguage("Shopitem_MagicStone");
                Details = Multilingual.GetLanguage("MagicStone_Detail");
                break;
            case 5:
                sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "LiquidMetal1") as Sprite;
                name = Multilingual.GetLanguage("Shopitem_LiquidMetal1");
                Details = Multilingual.GetLanguage("LiquidMetal1_Detail");
                break;
            case 6:
                sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "LiquidMetal2") as Sprite;
                name = Multilingual.GetLanguage("Shopitem_LiquidMetal2");
                Details = Multilingual.GetLanguage("LiquidMetal2_Detail");
                break;
            case 7:
                sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "LiquidMetal3") as Sprite;
                name = Multilingual.GetLanguage("Shopitem_LiquidMetal3");
                Details = Multilingual.GetLanguage("LiquidMetal3_Detail");
                break;
        }
        Corelist[PropType.PROP].gameObject.SetActive(true);
        Corelist[PropType.PROP].GetComponent<Image>().sprite = sprite;
        Itemname.text = Multilingual.GetLanguage("Shopitem_Additem");
        Info1.text = name;
        Info0.text = string.Empty;
        Info2.text = I2;
        Info2.color = new Color32(162, 94, 35, 255);
        Word.text = string.Empty;
        Coreenter.SetContent(Multilingual.GetLanguage("Shop_DetailTitle"), Details, null);
    }

    /// <summary>
    /// itemnumber is set by Setcontent; a negative value only logs and leaves the mark hidden.
    /// Nothing here hides the mark again.
    /// </summary>
    public void Getchoosen()
    {
        if (itemnumber < 0)
        {
            Debug.Log("商品编号未赋值");
        }
        else
        Choosenmark.gameObject.SetActive(true);
    }
    /// <summary>
    /// Turns off raycasts on the background button image only; unlike SetSoldOut it shows no mark
    /// and sets no state.
    /// </summary>
    public void SoldOut()
    {
        Objectground.image.raycastTarget = false;
    }
}

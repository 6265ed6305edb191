/*
 * Reveals the items from an opened box one at a time, then hands the whole list to BoxResultPanel.
 * OnStart finds the child widgets by path, builds the scale-pulse tween and registers the skip
 * label for language changes. ShowBoxitem hides every item visual and shows entry 0 of Msg.things.
 * Each background click goes to ClickNext, which hides the visuals again and shows the next entry.
 * After the last entry, or on skip, Showresult pushes the result panel and passes Msg on. Showitem
 * picks a setter by item kind, and that setter turns on the matching visual and fills the title
 * and number texts. Msg must be assigned before ShowBoxitem is called.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
//打开宝箱面板
public class BoxOpenPanel : PanelBase
{


    /// <summary>
    /// Init overwrites any inspector value with the "BoxItem" child. Showresult hides it when
    /// leaving for the result panel.
    /// </summary>
    public GameObject BoxItem;
    private Button Btn_Skip;//跳过按钮

    private Text Allnumber;//物品总数

    /// <summary>
    /// The list of things to reveal. Showitem and ClickNext read it, and Showresult passes it
    /// unchanged to BoxResultPanel.
    /// </summary>
    public AllInfoProto.PropList Msg;

    /// <summary>
    /// Zero-based index of the entry on screen. ClickNext advances from this value.
    /// </summary>
    public int shownumber;

    /// <summary>
    /// Taken from the "BlackGround" child, so a click anywhere on the background advances to the
    /// next item.
    /// </summary>
    private Button Btn_Next;
    private Image ItemImage; //物品图片
    private Image ItemTower;//塔图片
    private Image ItemModel;//模型图片
    /// <summary>
    /// Avatar object made by the previous Sethero call. It is destroyed before a new one is
    /// created, so only one model sits under ModelCore.
    /// </summary>
    GameObject Last;
    private Image ItemTitleworld;//物品称号
    private Text ItemTitle;//物品种类
    private Text ItemNumber;//物品数量
    private Image OpenItemCore;//核心
    private GameObject StarGroup;//星级
    /// <summary>
    /// Collected with includeInactive true, so stars hidden at Init time are still indexed.
    /// </summary>
    private Image[] stars;
    private GameObject InfoGroup;//魔法属性
    /// <summary>
    /// Collected without includeInactive, so only Images active when Init runs are found.
    /// </summary>
    private Image[] infos;

    private Image Level; //等阶

    //物品核心动画
    public Tweener TWcore;

    /// <summary>
    /// Set in Awake to the most recently awakened panel.
    /// </summary>
    public static BoxOpenPanel Instance;
    private void Awake()
    {
        Instance = this;
        // A Canvas must be on this same object, or this line throws.
        this.GetComponent<Canvas>().worldCamera = Camera.main;
    }

    public override void OnPanelEnter()
    {
        gameObject.SetActive(true);
    }

    public override void OnPanelExit()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Pausing hides the panel in the same way exit does.
    /// </summary>
    public override void OnPanelPause()
    {
        gameObject.SetActive(false);
    }

    public override void OnPanelResume()
    {
        // Resuming does not reactivate this object. It asks BoothManager to pop a panel.
        BoothManager.Instance.PanelPop();
    }

    /// <summary>
    /// Init must run before Settext, because Settext reads Btn_Skip. The registration reruns
    /// Settext whenever the language changes.
    /// </summary>
    public override void OnStart()
    {
        Init();
        Inittween();
        Settext();
        Multilingual.RegisterMultilingual(Settext);        
    }

    private void Settext()
    {
        Btn_Skip.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Box_skip");
    }

    private void Init()
    {
        // The Lua table is keyed by the type name, here "BoxOpenPanel".
        LuaManager.Instance.InitLuaTable(GetType().Name);

        BoxItem = transform.Find("BoxItem").gameObject;

        // Every lookup below uses a fixed child path. If a path is renamed, Find returns null and
        // the GetComponent call throws.
        Btn_Skip = BoxItem.transform.Find("Btn_Skip").GetComponent<Button>();
        Btn_Skip.onClick.AddListener(ClickSkip);


        Allnumber = BoxItem.transform.Find("Number/Text").GetComponent<Text>();

        ItemTitle = BoxItem.transform.Find("Item/Title/Text").GetComponent<Text>();
        ItemNumber = BoxItem.transform.Find("Item/InfoNumber/Text").GetComponent<Text>();

        OpenItemCore = BoxItem.transform.Find("Item/Core").GetComponent<Image>();

        ItemImage = BoxItem.transform.Find("Item/Core/Image").GetComponent<Image>();
        ItemTower = BoxItem.transform.Find("Item/Core/Tower").GetComponent<Image>();
        ItemModel = BoxItem.transform.Find("Item/Core/Model").GetComponent<Image>();
        Level = BoxItem.transform.Find("Item/Core/Level").GetComponent<Image>();
        Last = null;
        ItemTitleworld = BoxItem.transform.Find("Item/Core/TitleWorld").GetComponent<Image>();


        Btn_Next = transform.Find("BlackGround").GetComponent<Button>();
        Btn_Next.onClick.AddListener(ClickNext);

        StarGroup = BoxItem.transform.Find("Item/Core/StarGroup").gameObject;
        // Stars stay hidden until a weapon is shown.
        StarGroup.SetActive(false);

        stars = StarGroup.GetComponentsInChildren<Image>(true);

        InfoGroup = BoxItem.transform.Find("Item/InfoGroup").gameObject;
        infos = InfoGroup.GetComponentsInChildren<Image>();
    }

    private void Inittween()
    {
        // SetRelative adds 0.3 to the current scale over 0.2 s, and the yoyo loop returns it.
        // Starting from scale 1 this gives 1 → 1.3 → 1.
        TWcore = OpenItemCore.transform.DOScale(new Vector3(0.3f, 0.3f, 0.3f), 0.2f)
            .SetRelative().SetLoops(2, LoopType.Yoyo);

        // Keeps the tween alive after it completes, so DoTweenFunctionExtend.Pause can still act
        // on it later.
        TWcore.SetAutoKill(false);
    }

    /// <summary>
    /// Entry point after Msg is set. It clears every optional visual, so the first item starts from
    /// a blank card.
    /// </summary>
    public void ShowBoxitem()
    {
        BoxItem.SetActive(true);

        ItemImage.gameObject.SetActive(false);
        ItemTower.gameObject.SetActive(false);
        ItemModel.gameObject.SetActive(false);
        InfoGroup.gameObject.SetActive(false);
        ItemTitleworld.gameObject.SetActive(false);
        StarGroup.SetActive(false);

        Showitem(0);    //显示第一个物品
    }

    /// <summary>
    /// ClickNext hides the visuals before calling this, so each setter only has to activate its own
    /// pieces.
    /// </summary>
    public void Showitem(int num)
    {
        shownumber = num;
        Level.gameObject.SetActive(false);
        AllInfoProto.ShopThing item=null;
        // With no things, only a log is written, but the pulse and the pooled effect below still
        // play.
        if (Msg.things == null || Msg.things.Count == 0)
        {
            Debug.Log("Msg为空");
        }
        else
        {
            // Shows a 1-based counter. For example, num 0 with 5 things gives "1/5".
            Allnumber.text = (num + 1) + "/" + Msg.things.Count.ToString();

            item = Msg.things[num];

            // Gold coins get their own sound. Every other kind, including those with no visuals,
            // plays the item sound.
            if (item.Kind == AllInfoProto.PropKind.GOLDCOIN)
            {
                SoundManager.instance.Play("boxOpen_goldGet");
            }
            else
            {
                SoundManager.instance.Play("boxOpen_itemGet");
            }
            
            // Empty cases activate nothing. ItemTitle and ItemNumber are not cleared here, so they
            // keep whatever a setter last wrote.
            switch (item.Kind)
            {
                case AllInfoProto.PropKind.PROP:
                    SetProp(item.ID, item.Num);
                    break;
                case AllInfoProto.PropKind.FAME:
                    break;
                case AllInfoProto.PropKind.BOX:
                    break;
                case AllInfoProto.PropKind.HERO:
                    // Sethero also rewrites ItemTitle, so the title set on the next line is
                    // replaced.
                    ItemModel.gameObject.SetActive(true);
                    ItemTitle.text = Multilingual.GetLanguage("Boxitem_hero");
                    Sethero((HeroType)item.ID, "Default");
                    break;
                case AllInfoProto.PropKind.TOWER:
                    ItemTitle.text = Multilingual.GetLanguage("Boxitem_tower");
                    SetTower(item.ID);

                    break;
                case AllInfoProto.PropKind.SUPPLY:
                    break;
                case AllInfoProto.PropKind.COLORING:
                    break;
                case AllInfoProto.PropKind.SKIN:
                    ItemTitle.text = Multilingual.GetLanguage("Boxitem_skin");
                    Debug.Log(item.ID);
                    string skinname =PropIndexUtils.GetStringIndex(item.ID, "HeroSkin");
                    // The full ID selects the skin name from the "HeroSkin" index, and ID / 1000
                    // gives the hero type. For example, 3005 gives HeroType 3.
                    Sethero((HeroType)(item.ID/1000),skinname);
                    break;
                case AllInfoProto.PropKind.WEAPON:
                    ItemTitle.text = Multilingual.GetLanguage("Boxitem_weapon");
                    // Weapon details arrive serialized in item.Value rather than in ID or Num.
                    AllInfoProto.Weapon weapon = Define.DataZip.DeSerialize<AllInfoProto.Weapon>(item.Value);

                    SetWeapon(weapon);
                    break;
                case AllInfoProto.PropKind.TITLE:
                    ItemTitle.text = Multilingual.GetLanguage("Boxitem_title");
                    SetTitle(item.ID);
                    break;
                case AllInfoProto.PropKind.SHOPLIST:
                    break;
                case AllInfoProto.PropKind.GOLDCOIN:
                    ItemTitle.text = Multilingual.GetLanguage("Boxitem_coin");
                    SetGoldCoin(item.Num);
                    break;
                case AllInfoProto.PropKind.AD:
                    break;
                case AllInfoProto.PropKind.HONOR:
                    break;
                case AllInfoProto.PropKind.SUPPLY_BOX:
                    break;
                case AllInfoProto.PropKind.TALENT:
                    // Talents show no title text.
                    ItemTitle.text = string.Empty;
                    break;
                case AllInfoProto.PropKind.ENERGY:
                    ItemTitle.text = Multilingual.GetLanguage("Boxitem_energy");
                    SetBattery(item.Num);
                    break;
                case AllInfoProto.PropKind.RUBY:
                    ItemTitle.text = Multilingual.GetLanguage("Boxitem_ruby");
                    SetRuby(item.Num);
                    break;
                default:
                    break;
            }
        }
        // The previous pulse is stopped and the scale reset to 1 before a new relative tween is
        // built. Otherwise the +0.3 would be added to a scale caught mid-animation.
        DoTweenFunctionExtend.Pause(TWcore);
        OpenItemCore.transform.localScale = Vector3.one;
        TWcore = OpenItemCore.transform.DOScale(new Vector3(0.3f, 0.3f, 0.3f), 0.2f)
           .SetRelative().SetLoops(2, LoopType.Yoyo);

        // Turns background clicks back on, since ClickNext disabled them before calling this
        // method.
        Btn_Next.image.raycastTarget = true;

        shownumber = num;


        //以下是显示获取物品弹出的通用特效表现//
        var go = Pool.GetGameObject("UI", "MainUIScene", "Open_Item_eff", Vector3.one, Quaternion.identity);

        var ce = go.GetComponent<CommonEffect>();
        ce.transform.SetParent(this.transform);
        ce.transform.localScale = Vector3.one;
        ce.transform.localPosition = Vector3.zero + new Vector3(0, 0, -300);
        ce.Play(this.transform, 0.5f);
    }

    /// <summary>
    /// 跳过按钮或者领取完毕后退出进入结果面板
    /// </summary>
    public void Showresult()
    {
        // The result panel is pushed before Msg is handed over, and Setcontent runs only after Msg
        // is assigned.
        BoxItem.SetActive(false);
        BoothManager.Instance.PanelPush("BoxResultPanel");

        //显示结果物品面板
        BoxResultPanel.Instance.Msg = Msg;
        BoxResultPanel.Instance.Setcontent();
    }

    public void ClickSkip()
    {
        SoundManager.instance.Play("btn-click");
        Showresult();
    }

    public void ClickNext()
    {
        // At the last entry (for example shownumber 4 with Count 5) it goes to the results.
        // Otherwise it hides the visuals, blocks clicks until Showitem re-enables them, and shows
        // the next entry.
        if (shownumber + 1 >= Msg.things.Count)
        {
            Showresult();
        }
        else
        {
            ItemImage.gameObject.SetActive(false);
            ItemTower.gameObject.SetActive(false);
            ItemModel.gameObject.SetActive(false);
            InfoGroup.gameObject.SetActive(false);
            Btn_Next.image.raycastTarget = false;
            ItemTitleworld.gameObject.SetActive(false);
            StarGroup.SetActive(false);
            Showitem(shownumber + 1);
        }
        Debug.Log("下一个" + shownumber);
    }
    /// <summary>
    /// 显示武器
    /// </summary>
    private void SetWeapon(AllInfoProto.Weapon weapon)
    {
        ItemTitle.text = Multilingual.GetLanguage("Boxitem_weapon");
        // The name is the quality label followed by a per-hero name key. Only the last three
        // digits of weapon.Name are used, so Name 12034 gives "Wp_Name_<Hero>_34".
        ItemNumber.text = Multilingual.GetLanguage("Wp_Name_quality_" + weapon.Quality) + Multilingual.GetLanguage("Wp_Name_" + weapon.Hero + "_" + weapon.Name % 1000);
        ItemNumber.color = OverrideClient.WeaponNameColor(weapon.Quality);
        ItemImage.gameObject.SetActive(true);
        // The full weapon.Name is the sprite name.
        ItemImage.sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", weapon.Name.ToString()) as Sprite;

        Level.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "renown" + weapon.Rank) as Sprite;
        // The rank sprite is loaded but kept hidden.
        Level.gameObject.SetActive(false);//去掉武器等级图标


        //以下进行魔法属性的表现
        List<int> magics = weapon.MagicProperty;
        // With no magic properties, InfoGroup stays hidden as the caller left it.
        if (magics.Count >= 1)
        {
            InfoGroup.SetActive(true);
            SetMagic(magics);
        }
        //以下进行星级的表现
        int quality = weapon.Quality;
        int number = weapon.Star;

        // Stars are always shown for weapons, even when Star is 0.
        StarGroup.SetActive(true);
        SetStar(quality, number);
    }

    /// <summary>
    /// 设置武器星星表现
    /// </summary>
    /// <param name="quality">武器品质</param>
    /// <param name="number">武器强化数</param>
    private void SetStar(int quality, int number)
    {
        // The first three stars get the quality sprite, for example quality 2 loads "star2".
        for (int j = 0; j < 3; j++)
        {
            stars[j].sprite = AssetBundleManager.Instance.LoadAsset("UI", "Common", "star" + quality) as Sprite;
        }

        // The first number stars are shown at scale 1, and every later star is hidden.
        for (int i = 0; i < number; i++)
        {
            stars[i].gameObject.SetActive(true);
            stars[i].transform.localScale = Vector3.one;
        }
        for (int i = number; i < stars.Length; i++)
        {
            stars[i].gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// 武器的魔法属性
    /// </summary>
    /// <param name="magics"></param>
    private void SetMagic(List<int> magics)
    {
        // Only 1 to 3 entries are accepted. Any other count logs an error and leaves every info
        // slot as it was.
        if (magics.Count > 3 || magics.Count == 0)
        {
            Debug.LogError("魔法属性参数错误");
        }
        else
        {
            for (int i = 0; i < magics.Count; i++)
            {
                infos[i].gameObject.SetActive(true);
                // Each entry packs a type and a level. For example, 23 gives type index 2 and
                // level 3, shown as a Roman numeral.
                string MangicType = PropIndexUtils.GetStringIndex(magics[i] / 10, "Magic");
                int mangiclevel = magics[i] % 10;
                string mangic = Multilingual.GetLanguage("Wp_Magic_" + MangicType) + " " + OverrideClient.ToRoma(mangiclevel);
                infos[i].transform.GetComponentInChildren<Text>().text = mangic;
                infos[i].transform.GetComponentInChildren<Text>().color = new Color32(0, 210, 25, 255);
            }
            // Slots beyond the property count are hidden.
            for (int i = magics.Count; i < infos.Length; i++)
            {
                infos[i].gameObject.SetActive(false);
            }
        }
    }



    /// <summary>
    /// Draws the hero model under ItemModel/ModelCore and sets both texts. The string "Default"
    /// selects the base hero, and any other string is treated as a skin name.
    /// </summary>
    private void Sethero(HeroType type, string skinname)
    {
        ItemModel.gameObject.SetActive(true);
        if (Last != null)
        {
            GameObject.Destroy(Last);
            Last = null;
        }
        // The avatar is created from the pool by the hero type's name, with idle playback turned
        // off.
        MyAvatar myAvatar = AvatarSystem.Instance.CreateAvatarInPool(type.ToString());
        myAvatar.isPlayIdle = false;


        if (skinname != "Default")
        {
            ItemTitle.text = Multilingual.GetLanguage("Boxitem_skin");
            ItemNumber.text = Multilingual.GetLanguage("Sk_" + type.ToString() + "_" + skinname + "_name");
            Debug.LogError("实例化英雄");
            // ChangeSkin runs only if Initialized returns true.
            if (myAvatar.Initialized(type.ToString(), skinname, "Default"))
            {
                Debug.Log(skinname);
                myAvatar.ChangeSkin(skinname, "All");
            }
        }
        else
        {
            ItemTitle.text = Multilingual.GetLanguage("Boxitem_hero");
            ItemNumber.text = Multilingual.GetLanguage("Sk_" + type.ToString() + "_Default" + "_name");
            if (myAvatar.Initialized(type.ToString(), "Default", "Default"))
            {
                myAvatar.ChangeSkin("Default", "All");
            }
        }
        ItemNumber.color = Color.white;
        // The avatar is reparented first, then its local transform is reset, so it sits at the
        // centre of ModelCore at unit scale.
        myAvatar.transform.SetParent(ItemModel.transform.Find("ModelCore").transform);
        Last = myAvatar.gameObject;
        myAvatar.transform.localScale = Vector3.one;
        myAvatar.transform.localPosition = Vector3.zero;
        myAvatar.transform.localRotation = Quaternion.identity;

    }

    /// <summary>
    /// The tower ID selects both the sprite "UI_Tower_Gather_&lt;id&gt;" and the name key
    /// "Tower_Name_&lt;id&gt;".
    /// </summary>
    private void SetTower(int towername)
    {
        ItemTitle.text = Multilingual.GetLanguage("Boxitem_tower");
        ItemTower.gameObject.SetActive(true);
        ItemTower.sprite = AssetBundleManager.Instance.LoadAsset("UI", "Common", "UI_Tower_Gather_"+towername) as Sprite;
        Debug.LogError("UI_Tower_Gather_" + towername);
        ItemNumber.text = Multilingual.GetLanguage("Tower_Name_"+towername);
        ItemNumber.color = Color.white;
    }
    /// <summary>
    /// The title text appears twice: on the badge and in the number line.
    /// </summary>
    private void SetTitle(int IDnumber)
    {
        ItemTitle.text = Multilingual.GetLanguage("Boxitem_title");
        ItemTitleworld.gameObject.SetActive(true);
        string title=Multilingual.GetLanguage("Title_" + IDnumber);
        ItemTitleworld.GetComponentInChildren<Text>().text = title;

        ItemNumber.text = title;
        ItemNumber.color = Color.white;
    }
    /// <summary>
    /// Energy shows a fixed battery sprite and the raw amount.
    /// </summary>
    private void SetBattery(int num)
    {
        ItemTitle.text = Multilingual.GetLanguage("Boxitem_energy");
        ItemImage.gameObject.SetActive(true);
        ItemImage.sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "ImageBattery") as Sprite;
        ItemNumber.text = num.ToString();
        ItemNumber.color = Color.white;
    }
    /// <summary>
    /// Coins use a sprite from the CommonAssets bundle, unlike ruby and energy.
    /// </summary>
    private void SetGoldCoin(int number)
    {
        ItemTitle.text = Multilingual.GetLanguage("Boxitem_coin");
        ItemImage.gameObject.SetActive(true);
        ItemImage.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "Coin_Shop_01") as Sprite;
        ItemNumber.text = number.ToString();
        ItemNumber.color = Color.white;
    }
    private void SetRuby(int number)
    {
        ItemTitle.text = Multilingual.GetLanguage("Boxitem_ruby");
        ItemImage.gameObject.SetActive(true);
        ItemImage.sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "ruby") as Sprite;
        ItemNumber.text = number.ToString();
        ItemNumber.color = Color.white;
    }

    /// <summary>
    /// Keys 1 to 7 map to names used only for the title key. Any other key leaves propName empty,
    /// giving "Shopitem_". The sprite is always "prop" + key.
    /// </summary>
    private void SetProp(int key, int number)
    {
        string propName = string.Empty;
        switch (key)
        {
            case 1:
                propName = "SuperCube";
                break;
            case 2:
                propName = "Core";
                break;
            case 3:
                propName = "Reset";
                break;
            case 4:
                propName = "MagicStone";
                break;
            case 5:
                propName = "LiquidMetal1";
                ItemNumber.color = Color.white;
                break;
            case 6:
                propName = "LiquidMetal2";
                break;
            case 7:
                propName = "LiquidMetal3";
                break;
            default:
                break;
        }
        ItemTitle.text = Multilingual.GetLanguage(string.Concat("Shopitem_", propName));
        ItemImage.sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "prop" + key) as Sprite;
        ItemImage.gameObject.SetActive(true);
        ItemNumber.text = number.ToString();
        ItemNumber.color = Color.white;
    }
}

// The lobby's scenes: "Main" (UIRoot, whose Lua opens the menu panel and through it the others) and "Award";
// and the parts of the prefabs the code relies on, which the repo does not hold: the main-menu bundle's (UI/MainUIScene),
// the settings' (Resources/SettingPanel) and the heroes' bone sources (Hero/<hero>).
using System;
using System.Linq;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Prefix for the main-menu bundle's prefab patterns: the group allows the optional
    /// ".assetbundle" suffix, so "Main$" after it matches both ".../ui/mainuiscene/Main" and
    /// ".../ui/mainuiscene.assetbundle/Main". It has no "^", so it matches anywhere in the path.
    /// </summary>
    const string MainUI = @"/ui/mainuiscene(\.assetbundle)?/";

    /// <summary>The menu panel's buttons: "X-&lt;Name&gt;" opens the panel of that key (BoothManager keys a panel by its name less "Panel"); Btn_Match starts a match, Btn_Setting opens the sound settings.</summary>
    static readonly string[] MenuButtons =
    {
        "Btn-Shop", "Btn-Box", "Btn-Rank", "Btn-Achievement", "Btn-Title",
        "Btn-MailBox", "Btn-Handbook", "Btn-Studio", "Btn-Player", "Btn_Match", "Btn_Setting",
    };

    /// <summary>Buttons at the paths under a scroll view's content (a ScrollRect at the path before "/Viewport/Content/").</summary>
    static void Buttons(GameObject prefab, string content, params string[] paths)
    {
        // The scroll view's path is the content path with "/Viewport/Content/" cut off, e.g.
        // "Ground/Contain/Type/Scroll View/Viewport/Content/" gives "Ground/Contain/Type/Scroll
        // View". The code only drops that many characters from the end, so callers must pass a
        // path ending in exactly that suffix.
        ScrollRect scroll = prefab.transform.Find(content.Substring(0, content.Length - "/Viewport/Content/".Length)).gameObject.AddComponent<ScrollRect>();
        // Trimming the final '/' turns the prefix into the Content node's own path, which becomes
        // the ScrollRect's content.
        scroll.content = (RectTransform)prefab.transform.Find(content.TrimEnd('/'));
        // Each path is appended to the content prefix, which already ends in '/', e.g. "Hero/Btn"
        // becomes ".../Viewport/Content/Hero/Btn".
        foreach (string path in paths) prefab.transform.Find(content + path).gameObject.AddComponent<Button>();
    }

    /// <summary>
    /// Registers the "Main" and "Award" scene builders and the prefab-part builders for the lobby,
    /// the settings, the heroes' bone sources and the award bullet. Nothing here builds objects
    /// directly; the builders are handed to RegisterScene and PrefabParts.Define.
    /// </summary>
    static void Lobby()
    {
        SceneManager.RegisterScene("Main", () =>
        {
            Camera();
            Root("WaitPanel", typeof(WaitPanel));
            Root("LabPanel", typeof(LabPanel));
            // The match manager stays inactive while its MP reference is set, then is switched on,
            // so the reference is already in place when it wakes.
            GameObject match = Inactive("MatchManager");
            Part<MatchManager>(match).MP = Resources.Load<GameObject>("Main/MatchingPanelManager");
            match.SetActive(true);
            // The mini settings panel under UIRoot is turned off before its component is added, so
            // the scene starts with it hidden.
            GameObject mini = Root("UIRoot", typeof(Canvas), typeof(UIRoot)).transform.Find("SettingPanelMini").gameObject;
            mini.SetActive(false);
            mini.AddComponent<SettingPanelMini>();
        });

        SceneManager.RegisterScene("Award", Award);
        // The award round's bullet prefab, which Award later loads as "Award/Bullet" and reads
        // LocalRevolverBul from. Its collider is a trigger, so it passes through what it touches.
        PrefabParts.Define("^Resources/Award/Bullet$", b =>
        {
            b.AddComponent<LocalRevolverBul>();
            b.AddComponent<BoxCollider>().isTrigger = true;
        });

        // A hero's bone source holds its skins, "<hero>All_<skin>".
        PrefabParts.Define(@"/hero/\w+(\.assetbundle)?/\w+BoneSource$", p =>
            p.transform.Find(p.name.Replace("BoneSource", "") + "All_Default").gameObject.AddComponent<SkinnedMeshRenderer>());

        // Shared anchor for the settings prefabs; each pattern ends in "$", so "SToggle$" matches
        // ".../SettingPanel/SToggle" but not ".../SettingPanel/SToggleGroup".
        const string settings = "^Resources/SettingPanel/";
        PrefabParts.Define(settings + "MainSetting$", p => Part<Setting.MainSetting>(p));
        PrefabParts.Define(settings + "Spage$", p =>
        {
            Part<Setting.SPage>(p);
            p.transform.Find("ScrollRect").gameObject.AddComponent<ScrollRect>();
            p.transform.Find("ScrollRect/Viewport/Content");
        });
        PrefabParts.Define(settings + "Tag$", p =>
        {
            p.AddComponent<Button>();
            Labels(p, "");
        });
        // A switch's Toggle runs its Click when turned; a choice's two arrows step it back and on.
        PrefabParts.Define(settings + "SToggle$", p =>
        {
            Toggle toggle = p.AddComponent<Toggle>();
            // A persistent listener is serialized with the prefab, unlike one added with
            // AddListener, so it comes along when the prefab is instantiated. The void form drops
            // the toggle's bool, since Click is called with no argument.
            UnityEventTools.AddVoidPersistentListener(toggle.onValueChanged, Part<Setting.SToggle>(p).Click);
            Labels(p, "");
        });
        PrefabParts.Define(settings + "SToggleGroup$", p =>
        {
            Setting.SToggleGroup group = Part<Setting.SToggleGroup>(p);
            Labels(p, "");
            // Both arrows are wired as persistent listeners as well, so each instantiated choice
            // keeps its Previous and Next calls.
            UnityEventTools.AddPersistentListener(p.transform.Find("Previous").gameObject.AddComponent<Button>().onClick, group.Previous);
            UnityEventTools.AddPersistentListener(p.transform.Find("Next").gameObject.AddComponent<Button>().onClick, group.Next);
        });
        PrefabParts.Define(MainUI + "Main$", p =>
        {
            Part<HotUpdatePanel>(p);
            Part<CoinPanel>(p, "CoinPanel");
            // The menu and battle buttons all sit under "Buttons/"; each name in the two arrays
            // needs a matching node, or Find returns null and the chained call throws.
            foreach (string b in MenuButtons) p.transform.Find("Buttons/" + b).gameObject.AddComponent<Button>();
            foreach (string b in BattleButtons) p.transform.Find("Buttons/" + b).gameObject.AddComponent<Button>();
        });
        PrefabParts.Define(MainUI + "Shop$", p =>
        {
            Part<ShopPanel>(p);
            Labels(p, "ShopBottom/Btn_Back", "ShopBottom/Btn_Buy", "Cover");
            // One tab per Shoptype name, found by that name. A new Shoptype member therefore needs
            // a node of the same name under ShopTypeButtons.
            foreach (string page in Enum.GetNames(typeof(Shoptype)))
            {
                GameObject tab = p.transform.Find("ShopGround/ShopitemGround/ShopTypeButtons/" + page).gameObject;
                tab.AddComponent<Button>();
                Labels(tab, "");
            }
            p.transform.Find("ShopBottom/Btn_Skipcoin/Time").gameObject.AddComponent<ShopTime>();
        });
        PrefabParts.Define(MainUI + "BoxOpenPanel$", p =>
        {
            Part<BoxOpenPanel>(p);
            Labels(p, "BoxItem/Btn_Skip");
            Labels(p, "BoxItem/Item/Core/TitleWorld");
        });
        PrefabParts.Define(MainUI + "Box$", p =>
        {
            Part<BoxPanel>(p);
            // The six supply slots, each with a timer text at "<slot>/Image/Text" that also
            // carries its BoxTime.
            foreach (string slot in new[] { "FreeSupply", "HeroSupply", "WinSupply0", "WinSupply1", "WinSupply2", "WinSupply3" })
            {
                GameObject time = p.transform.Find("Ground/Contain/" + slot + "/Image/Text").gameObject;
                time.AddComponent<Text>();
                Part<BoxTime>(time);
            }
            Part<BoxDetail>(p, "Detail/Ground");
            Labels(p, "Detail/Ground/Buttons/Unlock", "Detail/Ground/Buttons/Empty", "Detail/Ground/Buttons/SkipAD", "Detail/Ground/Buttons/SkipCoin", "Detail/Ground/Buttons/Open");
        });
        PrefabParts.Define(MainUI + "BoxResultPanel$", p =>
        {
            Part<BoxResultPanel>(p);
            Labels(p, "BoxResult/Btn_Confirm");
        });
        PrefabParts.Define(MainUI + "BoxResultItem$", p => Part<BoxResultItem>(p));
        PrefabParts.Define(MainUI + "Rank$", p =>
        {
            Part<RankPanel>(p);
            Part<RankScroll>(p, "Ground/Content/RankItemScroll");
            ScrollRect scroll = p.transform.Find("Ground/Content/RankItemScroll/Scroll").gameObject.AddComponent<ScrollRect>();
            scroll.content = (RectTransform)p.transform.Find("Ground/Content/RankItemScroll/Scroll/Viewport/Content");
            // Every RankType name but "Empty" gets a tab button and labels under ButtonsScroll;
            // "Empty" has no tab node.
            foreach (string tab in Enum.GetNames(typeof(RankType)))
                if (tab != "Empty")
                {
                    p.transform.Find("Ground/Content/ButtonsScroll/" + tab).gameObject.AddComponent<Button>();
                    Labels(p, "Ground/Content/ButtonsScroll/" + tab);
                }
            GameObject time = p.transform.Find("Bottom/Btn_Get/Time").gameObject;
            time.AddComponent<Text>();
            Part<RankTime>(time);
        });
        PrefabParts.Define(MainUI + "RankItem2.0$", p => Part<RankItem>(p));
        PrefabParts.Define(MainUI + "Achievement$", p =>
        {
            Part<AchievementPanel>(p);
            Part<AchievemntRewardDetail>(p, "RewardDetail");
            Part<AchievementScroll>(p, "AchievementGround/ItemScroll");
            ScrollRect scroll = p.transform.Find("AchievementGround/ItemScroll").gameObject.AddComponent<ScrollRect>();
            scroll.content = (RectTransform)p.transform.Find("AchievementGround/ItemScroll/Viewport/Content");
        });
        PrefabParts.Define(MainUI + "AchievementItem 2.0$", p => Part<AchievementItem>(p));
        PrefabParts.Define(MainUI + "AchievementReward$", p => Part<AchievementReward>(p));
        PrefabParts.Define(MainUI + "Title$", p =>
        {
            Part<TitlePanel>(p);
            // Five editor blanks, Blank0 to Blank4.
            for (int i = 0; i < 5; i++) Part<TitleBlank>(p, "Ground/Editor/Blanks/Blank" + i);
            Labels(p, "Bottom/Btn_Back", "Bottom/Btn_Sure", "Bottom/Btn_Settle", "Bottom/Btn_DeletePattern_Delete", "Bottom/Btn_DeletePattern_Back", "Ground/Editor/Content/Btn_Clear");
            p.transform.Find("Ground/Scroll View").gameObject.AddComponent<ScrollRect>();
            p.transform.Find("Ground/Scroll View/Scrollbar/Sliding Area");
        });
        PrefabParts.Define(MainUI + "TitleItem$", p => Part<TitleItem>(p));
        PrefabParts.Define(MainUI + "MailBox$", p =>
        {
            Part<MailBoxPanel>(p);
            // The read panel starts hidden. The labels below include its attachment and text
            // patterns' buttons.
            Part<MailBoxRead>(p, "ReadPanel").gameObject.SetActive(false);
            Labels(p, "Bottom/Btn_Back", "Bottom/Btn_Get", "ReadPanel/Ground/Pattern_Attachment/Btn_Close", "ReadPanel/Ground/Pattern_Attachment/Btn_Get",
                "ReadPanel/Ground/Pattern_Text/Btn_Confirm");
        });
        PrefabParts.Define(MainUI + "MailBoxItem$", p => Part<MailBoxItem>(p));
        PrefabParts.Define(MainUI + "Handbook$", p =>
        {
            Part<HandbookPanel>(p);
            // Type list: a ScrollRect at "Ground/Contain/Type/Scroll View" and buttons at
            // ".../Content/Hero/Btn" and ".../Content/Basic/Btn". The Kind list below follows the
            // same scheme with Kind0 to Kind2.
            Buttons(p, "Ground/Contain/Type/Scroll View/Viewport/Content/", "Hero/Btn", "Basic/Btn");
            Buttons(p, "Ground/Contain/Kind/Scroll View/Viewport/Content/", "Kind0/Btn", "Kind1/Btn", "Kind2/Btn");
        });
        PrefabParts.Define(MainUI + "Studio$", p =>
        {
            Part<StudioPanel>(p);
            for (int i = 0; i < 3; i++) p.transform.Find("Ground/Content/ProjectScroll/project" + i + "/Btn").gameObject.AddComponent<Button>();
        });
        PrefabParts.Define(MainUI + "Player$", p =>
        {
            Part<PlayerPanel>(p);
            Part<PlayerItem>(p, "Ground/InfoGround/Win");
            Part<PlayerItem>(p, "Ground/InfoGround/Total");
            Part<PlayerIcon>(p, "ChangeIcon");
            // Icon choices Icon0 and Icon1 under the icon scroll's content, plus a ScrollRect on
            // "ChangeIcon/Ground/IconScroll".
            Buttons(p, "ChangeIcon/Ground/IconScroll/Viewport/Content/", "Icon0", "Icon1");
            Labels(p, "Ground/Btn_Icon", "ChangeName/Ground/Btn_Confirm", "ChangeName/Ground/Btn_Cancel", "ChangeIcon/Ground/Btn_Confirm");
            // The name dialog is hidden by scaling it to zero rather than by deactivating it.
            p.transform.Find("ChangeName").localScale = Vector3.zero;
        });
        PrefabParts.Define(MainUI + "Open_Item_eff$", p =>
        {
            Part<CommonEffect>(p);
            p.transform.Find("Particle").gameObject.AddComponent<ParticleSystem>();
        });
        PrefabParts.Define(MainUI + "ShopItem$", p =>
        {
            Part<ShopItem>(p);
            Part<ShopMouseEnter>(p, "Background/ItemGround");
            // Eight item cores, one per listed PropType, each found by the enum's name, e.g.
            // ".../ItemCore/WEAPON".
            foreach (PropType kind in new[] { PropType.PROP, PropType.BOX, PropType.HERO, PropType.TOWER, PropType.WEAPON, PropType.TITLE, PropType.GOLDCOIN, PropType.ENERGY })
                Part<ItemCore>(p, "Background/ItemGround/ItemCore/" + kind);
            Labels(p, "SoldOutMark", "Background/ItemGround/ItemCore/TITLE");
            // The weapon core's three stars, Star0 to Star2.
            for (int i = 0; i < 3; i++) p.transform.Find("Background/ItemGround/ItemCore/WEAPON/Stargroup/Star" + i).gameObject.AddComponent<Image>();
        });
    }

    /// <summary>
    /// The award round: the prize wall (AwardManager with its 15 prize bottles on a scrolling strip, the prize sprites of
    /// AwardPrefabs), its UI (AwardUI: clocks, covers and their buttons, prize bar, result screen with Home and Next, the
    /// matching cover that Next opens) and the local player with its revolver (animator, muzzle, bullet prefab) on its tower;
    /// their inspector references set before they wake, as a scene file has them.
    /// </summary>
    static void Award()
    {
        Camera();
        GameObject wall = Root("AwardManager"), canvas = Root("AwardUI", typeof(Canvas)), local = Root("LocalPlayer");
        // The three roots stay inactive while all the cross-references below are set, and are
        // switched on together at the end.
        foreach (GameObject root in new[] { wall, canvas, local }) root.SetActive(false);

        AwardManager manager = Part<AwardManager>(wall);
        AwardPrefabs prizes = manager.p = Part<AwardPrefabs>(wall);
        // Each prize list is a set of blank, named sprites from Sprites, so only their counts and
        // names matter here.
        prizes.boxSprs = Sprites(3); prizes.towerSprs = Sprites(32); prizes.skinSprs = Sprites(56); prizes.weaponSprs = Sprites(50);
        prizes.starSprs = Sprites(3); prizes.propSprs = Sprites(7); prizes.rankSprs = Sprites(10);
        prizes.nullSpr = new Sprite { name = "null" };
        // The strip's length, read from the AwardScrolling component, sets the spacing between
        // bottles.
        float length = Part<AwardScrolling>(wall, "Strip").len;
        // The format expands to Strip/AwardBox0/Award through Strip/AwardBox14/Award; the level
        // renderers follow the same order, so index i refers to the same bottle in both arrays.
        manager.awardSprs = Many<SpriteRenderer>(wall, "Strip/AwardBox{0}/Award", 15);
        manager.awardLvs = Many<SpriteRenderer>(wall, "Strip/AwardBox{0}/Lv", 15);
        // Right of the player, the bottles one under another along the strip's length.
        wall.transform.position = new Vector3(5, 0, 0);
        for (int i = 0; i < 15; i++)
        {
            // The bottle is the AwardBox node, the parent of its Award renderer.
            Transform bottle = manager.awardSprs[i].transform.parent;
            bottle.tag = "Bottle";
            // Bottle i sits at y = -i·len/15. With len 30, bottle 1 is at -2 and bottle 14 at -28;
            // with len 0 all fifteen overlap at 0.
            bottle.localPosition = new Vector3(0, -i * length / 15, 0);
            bottle.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        }
        manager.hitAudio = One<AudioSource>(wall, "HitAudio");

        AwardUI ui = manager.aU = Part<AwardUI>(canvas);
        ui.aM = manager;
        ui.reloadCover = canvas.transform.Find("ReloadCover").gameObject;
        ui.refreshCover = canvas.transform.Find("RefreshCover").gameObject;
        ui.loadCover = canvas.transform.Find("LoadCover").gameObject;
        One<ParticleSystem>(ui.loadCover, "VFX");
        // All three covers start hidden; their Reload, Refresh and Cancel buttons are wired below.
        foreach (GameObject cover in new[] { ui.reloadCover, ui.refreshCover, ui.loadCover }) cover.SetActive(false);
        One<Button>(ui.reloadCover, "Reload").onClick.AddListener(ui.ReloadBtnUp);
        One<Button>(ui.reloadCover, "Cancel").onClick.AddListener(ui.ReloadCancel);
        One<Button>(ui.refreshCover, "Refresh").onClick.AddListener(ui.RefreshBtnUp);
        One<Button>(ui.refreshCover, "Cancel").onClick.AddListener(ui.RefreshCancel);
        ui.black = One<Smooth>(canvas, "Black");
        ui.moveBtn = One<Button>(canvas, "MoveBtn");
        Press(ui.moveBtn, ui.MoveBtnDown, ui.MoveBtnUp);
        One<Image>(ui.moveBtn.gameObject, "Icon");
        ui.moveSprs = Sprites(2);
        ui.talkBoxP = canvas.transform.Find("TalkBox").gameObject;
        ui.talkBoxP.SetActive(false);
        ui.talkBoxP.AddComponent<TalkBox>();
        One<Image>(ui.talkBoxP, "Bg");
        One<Text>(ui.talkBoxP, "Text");
        ui.uIBox = canvas.transform;
        ui.gTimeText = One<Text>(canvas, "GameTime");
        ui.refreshBtn = One<Button>(canvas, "RefreshBtn");
        ui.refreshBtn.onClick.AddListener(ui.ShowRefresh);
        ui.rTimeText = One<Text>(canvas, "RefreshBtn/Time");
        // Each prize-bar slot i (Get0 to Get2) supplies matching entries in the award, level, rank
        // and VFX arrays.
        ui.getSprs = Many<Image>(canvas, "Bar/Get{0}/Award", 3);
        ui.getLvs = Many<Image>(canvas, "Bar/Get{0}/Lv", 3);
        ui.getRanks = Many<Image>(canvas, "Bar/Get{0}/Rank", 3);
        ui.getVFXs = Many<ParticleSystem>(canvas, "Bar/Get{0}/VFX", 3);
        ui.coverCanvas1 = One<Canvas>(canvas, "Result");
        ui.coverCanvas1.gameObject.SetActive(false);
        One<Button>(ui.coverCanvas1.gameObject, "Home").onClick.AddListener(ui.HomeBtnUp);
        One<Button>(ui.coverCanvas1.gameObject, "Next").onClick.AddListener(ui.NextBtnUp);
        ui.winVFX = One<ParticleSystem>(canvas, "Result/WinVFX");
        ui.winVFX.gameObject.AddComponent<AudioSource>();
        // The result screen's award entries and weapon entries index the same way, Award0 to
        // Award2 and Weapon0 to Weapon2.
        ui.resultSprs = Many<Image>(canvas, "Result/Award{0}/Image", 3);
        ui.resultLvs = Many<Image>(canvas, "Result/Award{0}/Lv", 3);
        ui.resultRanks = Many<Image>(canvas, "Result/Award{0}/Rank", 3);
        ui.resultTexts = Many<Text>(canvas, "Result/Award{0}/Text", 3);
        ui.playName = One<Text>(canvas, "Result/Name");
        ui.goldNum = One<Text>(canvas, "Result/Gold");
        ui.fameNum = One<Text>(canvas, "Result/Fame");
        ui.weaponImage = Many<Image>(canvas, "Result/Weapon{0}/Image", 3);
        ui.weaponFill = Many<Image>(canvas, "Result/Weapon{0}/Fill", 3);
        ui.weaponFill2 = Many<Image>(canvas, "Result/Weapon{0}/Fill2", 3);
        ui.weaponText = Many<Text>(canvas, "Result/Weapon{0}/Text", 3);
        ui.coverCanvas2 = One<Canvas>(canvas, "Next");
        ui.coverCanvas2.gameObject.SetActive(false);
        One<Button>(ui.coverCanvas2.gameObject, "Cancel").onClick.AddListener(ui.CancelBtnUp);
        MatchFace faces = One<Image>(ui.coverCanvas2.gameObject, "Faces").gameObject.AddComponent<MatchFace>();
        (faces.bigFaces, faces.matchFaceL) = (Sprites(10), One<Image>(ui.coverCanvas2.gameObject, "Face"));

        // One LocalPlayer is shared by the manager and the UI, and gets both back as its own
        // references.
        LocalPlayer player = manager.player = ui.player = Part<LocalPlayer>(local);
        player.aM = manager;
        player.aU = ui;
        player.tower = local.transform.Find("Tower").gameObject;
        LocalRevolver hero = player.hero = Part<LocalRevolver>(local, "Tower/Revolver");
        hero.aM = manager;
        hero.player = player;
        hero.axis = hero.transform.Find("Axis");
        hero.firePoint = One<LineRenderer>(hero.gameObject, "FirePoint").transform;
        Muzzle(hero.transform, hero.axis, hero.firePoint);
        hero.selfAni = hero.gameObject.AddComponent<Animator>();
        // Loads the award bullet prefab whose parts were defined in Lobby, so its LocalRevolverBul
        // is already present.
        hero.bulletP = Resources.Load<GameObject>("Award/Bullet").GetComponent<LocalRevolverBul>();
        (hero.buleS, hero.redS) = (One<RectTransform>(canvas, "BlueS"), One<RectTransform>(canvas, "RedS"));
        player.input = Part<MyInput>(local, "Input");
        // Eleven ammo icons, Bullet0 to Bullet10.
        player.bulletIcons = Many<SpriteRenderer>(local, "Bullets/Bullet{0}", 11);
        player.bulletSprs = Sprites(2);
        // The touch markers in a fixed order: index 0 is the blue one, index 1 the red one.
        player.touchVFXs = new[] { One<RectTransform>(canvas, "BlueTouch"), One<RectTransform>(canvas, "RedTouch") };
        // Switching all three roots on only after every reference is set means none of them wakes
        // with a null field.
        foreach (GameObject root in new[] { wall, canvas, local }) root.SetActive(true);
    }

    /// <summary>
    /// Adds a T to the node at path below parent and returns it. A missing node makes Find return
    /// null, and the chained call throws.
    /// </summary>
    static T One<T>(GameObject parent, string path) where T : Component => parent.transform.Find(path).gameObject.AddComponent<T>();

    /// <summary>
    /// Expands the format with indices 0 to count-1, e.g. "Bar/Get{0}/VFX" with 3 gives Get0, Get1
    /// and Get2. The results keep that index order, and a count of 0 gives an empty array.
    /// </summary>
    static T[] Many<T>(GameObject parent, string pathFormat, int count) where T : Component =>
        Enumerable.Range(0, count).Select(i => One<T>(parent, string.Format(pathFormat, i))).ToArray();

    /// <summary>
    /// Fresh sprites with no texture, named Sprite0 to Sprite(count-1); a count of 0 gives an empty
    /// array.
    /// </summary>
    static Sprite[] Sprites(int count) => Enumerable.Range(0, count).Select(i => new Sprite { name = "Sprite" + i }).ToArray();
}

// The lobby's scenes: "Main" (UIRoot, whose Lua opens the menu panel and through it the others) and "Award";
// and the parts of the main-menu bundle's prefabs (UI/MainUIScene) the code relies on, which the repo does not hold.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Scenes
{
    const string MainUI = @"/ui/mainuiscene(\.assetbundle)?/";

    /// <summary>The menu panel's buttons: "X-&lt;Panel&gt;" opens that panel; Btn_Match starts a match.</summary>
    public static readonly string[] MenuButtons =
    {
        "Btn-ShopPanel", "Btn-BoxPanel", "Btn-RankPanel", "Btn-AchievementPanel", "Btn-TitlePanel",
        "Btn-MailBoxPanel", "Btn-HandbookPanel", "Btn-StudioPanel", "Btn-PlayerPanel", "Btn_Match",
    };

    static void Lobby()
    {
        SceneManager.RegisterScene("Main", () =>
        {
            Camera();
            Root("AdvertisementManager", typeof(AdvertisementManager));
            Root("WaitPanel", typeof(WaitPanel));
            Root("TipPanel", typeof(TipPanel));
            Root("LabPanel", typeof(LabPanel));
            Part<MatchManager>(Root("MatchManager"));
            Root("UIRoot", typeof(Canvas), typeof(UIRoot));
        });

        PrefabParts.Define(MainUI + "MainPanel$", p =>
        {
            Part<HotUpdatePanel>(p);
            foreach (string b in MenuButtons) p.transform.Find("Buttons/" + b).gameObject.AddComponent<Button>();
        });
        PrefabParts.Define(MainUI + "ShopPanel$", p =>
        {
            Part<ShopPanel>(p);
            Labels(p, "ShopBottom/Btn_Back", "ShopBottom/Btn_Buy", "Cover");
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
        PrefabParts.Define(MainUI + "BoxPanel$", p =>
        {
            Part<BoxPanel>(p);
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
        PrefabParts.Define(MainUI + "RankPanel$", p =>
        {
            Part<RankPanel>(p);
            Part<RankScroll>(p, "Ground/Content/RankItemScroll");
            ScrollRect scroll = p.transform.Find("Ground/Content/RankItemScroll/Scroll").gameObject.AddComponent<ScrollRect>();
            scroll.content = (RectTransform)p.transform.Find("Ground/Content/RankItemScroll/Scroll/Viewport/Content");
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
        PrefabParts.Define(MainUI + "Open_Item_eff$", p =>
        {
            Part<CommonEffect>(p);
            p.transform.Find("Particle").gameObject.AddComponent<ParticleSystem>();
        });
        PrefabParts.Define(MainUI + "ShopItem$", p =>
        {
            Part<ShopItem>(p);
            Part<ShopMouseEnter>(p, "Background/ItemGround");
            foreach (PropType kind in new[] { PropType.PROP, PropType.BOX, PropType.HERO, PropType.TOWER, PropType.WEAPON, PropType.TITLE, PropType.GOLDCOIN, PropType.ENERGY })
                Part<ItemCore>(p, "Background/ItemGround/ItemCore/" + kind);
            Labels(p, "SoldOutMark", "Background/ItemGround/ItemCore/TITLE");
            for (int i = 0; i < 3; i++) p.transform.Find("Background/ItemGround/ItemCore/WEAPON/Stargroup/Star" + i).gameObject.AddComponent<Image>();
        });
    }
}

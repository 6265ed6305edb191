using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The lobby: log in, enter "Main", press the menu buttons, against the server stand-in.</summary>
public class LobbyTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new class instance for every test, so each test starts its own server and
    /// Dispose stops it afterwards.
    /// </summary>
    readonly GameServer.Server server = new GameServer.Server().Start();

    public void Dispose()
    {
        // The net state manager is set only once a login has run, hence the null check; its Quit
        // flag is raised before the server is disposed.
        if (Static.Server.NetStateManager != null) Static.Server.NetStateManager.Quit = true;
        server.Dispose();
    }

    /// <summary>Logs the account in from the start and enters the main menu.</summary>
    GameServer.Account EnterMain(Action<AllInfoProto.AllInfo> save = null)
    {
        // The tutorial is off so that login leads straight to the lobby; the name and password
        // here must match the AllAccount and LastLogin prefs that LogIn writes.
        var account = server.State.AddAccount("lobby01", "password01", tutorial: false);
        account.Save.Name = "Ace";
        // The caller's edits go into the server's save before login, so the client loads them with
        // everything else.
        save?.Invoke(account.Save);
        Vungle.ResetForTest();
        LogIn();
        // Btn_Enter sits under the login screen's Main object, which LogIn has already waited for.
        Harness.Screen().Main.transform.Find("Btn_Enter").GetComponent<Button>().onClick.Invoke();
        // UIRoot.Instance is a Unity object, so it counts as true only once it exists and has not
        // been destroyed.
        Assert.True(Harness.Until(() => UIRoot.Instance));
        return account;
    }

    /// <summary>Logs the account in from the start, up to the login screen with its save loaded.</summary>
    void LogIn()
    {
        // StartScene writes its default prefs first and these afterwards, so these win; LastLogin
        // joins account, password and server name with '#'.
        Harness.StartLogin(server, ("datacollect", "agreed"), ("AllAccount", "{\"data\":{\"lobby01\":\"password01\"}}"),
            ("LastLogin", "lobby01#password01#" + server.DataServerName));
        // The wait ends only when the player name reads "Ace", which EnterMain writes into the
        // save; a second LogIn in the same test relies on that name still being there.
        Assert.True(Harness.Until(() => Harness.Screen() != null && Harness.Screen().Main != null && Static.Player.Name == "Ace"));
    }

    /// <summary>Presses the menu panel's button for the panel of the key and returns that panel.</summary>
    static PanelBase Press(string panel)
    {
        // Menu buttons are named "Btn-" plus the panel key, so Press("Shop") clicks
        // "Buttons/Btn-Shop"; one frame is stepped before the panel is fetched so it can open.
        BoothManager.Instance.GetPanel("MainPanel").transform.Find("Buttons/Btn-" + panel).GetComponent<Button>().onClick.Invoke();
        Engine.Step();
        return BoothManager.Instance.GetPanel(panel);
    }

    /// <summary>
    /// Transform.Find returns null for a wrong path, so a bad path fails the test with a null
    /// reference, not with an assertion.
    /// </summary>
    static Button Button(Component panel, string path) => panel.transform.Find(path).GetComponent<Button>();

    /// <summary>Open the shop, buy from the random stock for coins (the menu's coin label follows) and a box for ruby (revealed at once, paid once).</summary>
    [Fact]
    public void ShopBuysForCoinsAndRuby()
    {
        // The save starts with 5000 coins and 100 ruby; the coin and ruby checks below are
        // computed from these numbers.
        var account = EnterMain(save => { save.GoldCoin = 5000; save.Ruby = 100; });
        var shop = (ShopPanel)Press("Shop");
        // The random stock shows four tiles in the scroll content.
        Assert.Equal(4, shop.transform.Find("ShopGround/ShopitemGround/ShopitemScroll/Viewport/Content").childCount);
        Assert.Equal("5000", shop.transform.Find("CoinShow/Text").GetComponent<Text>().text);
        // The first item of the random stock, which page 0 holds; its Num is kept because buying
        // changes it.
        var item = Static.Shop.Shoplist[0].page[0];
        int num = item.Num;

        Button(shop, "ShopBottom/Btn_Buy").onClick.Invoke();
        // The confirm dialog must show the item's price before the purchase goes through.
        Assert.Contains(item.Price.ToString(), shop.transform.Find("WarnningGround/WarnningPanel/Content").GetComponent<Text>().text);
        Button(shop, "WarnningGround/WarnningPanel/Btn_Sure").onClick.Invoke();
        // The test treats an item's Num of -1 as sold out and waits for the server's answer to set
        // it.
        Assert.True(Harness.Until(() => item.Num == -1));
        // The coin check is made on the client and again on the server's save; with a price of
        // 900, both would read 4100.
        Assert.Equal(5000 - item.Price, Static.Player.GoldCoin);
        Assert.Equal(5000 - item.Price, account.Save.GoldCoin);
        // A title is checked by its ID among the unlocked titles; any other kind by the player's
        // count of that prop, which must equal the item's Num from before the purchase.
        Assert.True(item.Kind == Define.PropKind.TITLE ? Static.Player.Unlocked_Title.Contains(int.Parse(item.ID)) : Static.Player.PropList[int.Parse(item.ID)].Num == num);
        Assert.True(shop.transform.Find("ShopGround/ShopitemGround/ShopitemScroll/Viewport/Content").GetChild(0).Find("SoldOutMark").gameObject.activeSelf);
        Button(shop, "ShopBottom/Btn_Back").onClick.Invoke();
        Text coins = BoothManager.Instance.GetPanel("Main").transform.Find("CoinPanel/Coin/Text").GetComponent<Text>();
        // Until is used because the menu's coin label can lag behind the balance; it must end on
        // the same figure as the balance.
        Assert.True(Harness.Until(() => coins.text == (5000 - item.Price).ToString()));

        // The earlier shop reference is used again, so this relies on GetPanel handing back the
        // same panel object on a second opening.
        Press("Shop");
        // The ShopBox tab shows the box page, which is page 1 of the shop list used below.
        Button(shop, "ShopGround/ShopitemGround/ShopTypeButtons/ShopBox").onClick.Invoke();
        Button(shop, "ShopBottom/Btn_Buy").onClick.Invoke();
        Button(shop, "WarnningGround/WarnningPanel/Btn_Sure").onClick.Invoke();
        // The Cover object hides the shop while the purchase is pending; the wait ends when the
        // ruby has changed and the cover is gone.
        Assert.True(Harness.Until(() => Static.Player.Ruby != 100 && !shop.transform.Find("Cover").gameObject.activeSelf));
        // The box can contain ruby, so the expected balance adds what it gave: a price of 30 and a
        // prize of 5 leave 100 - 30 + 5 = 75.
        int won = BoxOpenPanel.Instance.Msg.things.Where(t => t.Kind == AllInfoProto.PropKind.RUBY).Sum(t => t.Num);
        Assert.Equal(100 - Static.Shop.Shoplist[1].page[0].Price + won, Static.Player.Ruby);
        Assert.Equal(Static.Player.Ruby, account.Save.Ruby);
        // The box reveal stays open, because this test never clicks through it.
        Assert.True(BoxOpenPanel.Instance.gameObject.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>The random stock refreshes for 3000 coins, after a finished ad (not before), and when its 4 hours are up (not before).</summary>
    [Fact]
    public void ShopRefreshesForCoinsAfterAnAdAndOnTime()
    {
        var account = EnterMain(save => save.GoldCoin = 5000);
        var shop = (ShopPanel)Press("Shop");
        var timer = shop.transform.Find("ShopBottom/Btn_Skipcoin/Time").GetComponent<ShopTime>();
        // 14400 seconds is four hours; the lower bound of 14390 leaves up to ten seconds for the
        // time the test has already run.
        Assert.InRange(timer.AllTime, 14390, 14400);
        // The lambda reads the list again on each call, so a refresh shows as a new page object
        // and the != test compares references.
        Func<Define.Shop_Page> page = () => Static.Shop.Shoplist[0];
        var before = page();

        Button(shop, "ShopBottom/Btn_Skipcoin").onClick.Invoke();
        Button(shop, "WarnningGround/WarnningPanel/Btn_Sure").onClick.Invoke();
        Assert.True(Harness.Until(() => page() != before));
        // A coin refresh costs 3000, which leaves 5000 - 3000 = 2000 on both sides.
        Assert.Equal(2000, Static.Player.GoldCoin);
        Assert.Equal(2000, account.Save.GoldCoin);

        before = page();
        Button(shop, "ShopBottom/Btn_Skipad").onClick.Invoke();
        // Pressing the ad button alone must not refresh the stock within a second; only the
        // finished ad does.
        Assert.False(Harness.Until(() => page() != before, 1));
        Vungle.FinishAdForTest();
        Assert.True(Harness.Until(() => page() != before));

        before = page();
        // Ending the countdown on the client alone must not refresh the stock, because the server
        // still holds the recent flush time.
        timer.AllTime = 0;
        Assert.False(Harness.Until(() => page() != before, 1));
        // Moves the server's last flush back one whole period, converted from minutes to
        // milliseconds as a long; four hours come to 14,400,000. The lock keeps the server's
        // threads out of the save while it changes.
        lock (server.State) account.Save.LastShopFlushedTime -= GameServer.DataService.ShopMinutes * 60000L;
        // Ends the countdown a second time, now that the server's stored time is a full period
        // old.
        timer.AllTime = 0;
        Assert.True(Harness.Until(() => page() != before));
        // The refresh on time is free, so the save keeps the 2000 coins left by the coin refresh.
        Assert.Equal(2000, account.Save.GoldCoin);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>Goes through the reveal of the box just opened to the result grid, and back to the box screen.</summary>
    static void RevealAndConfirm(int tiles)
    {
        Assert.True(Harness.Until(() => BoxOpenPanel.Instance != null && BoxOpenPanel.Instance.gameObject.activeSelf));
        // One click on the background for each item in the box, to step through the reveal one
        // item at a time.
        for (int i = 0; i < BoxOpenPanel.Instance.Msg.things.Count; i++) Button(BoxOpenPanel.Instance, "BlackGround").onClick.Invoke();
        Assert.True(BoxResultPanel.Instance.gameObject.activeSelf);
        // The result grid fills its tiles in the next frame, so the count is read only after a
        // step.
        Engine.Step();
        // The caller gives the tile count it expects from the box just opened.
        Assert.Equal(tiles, BoxResultPanel.Instance.transform.Find("BoxResult/Content").childCount);
        Button(BoxResultPanel.Instance, "BoxResult/Btn_Confirm").onClick.Invoke();
        Engine.Step();
        Assert.False(BoxOpenPanel.Instance.gameObject.activeSelf);
    }

    /// <summary>The free box opens (reveal, result grid); a victory box unlocks, then opens for ruby; the next one after an ad.</summary>
    [Fact]
    public void BoxesOpenFreeAndVictoryBoxes()
    {
        var account = EnterMain(save =>
        {
            save.Ruby = 50;
            // Two victory boxes with ruby costs of 10 and 20 are added to whatever boxes the save
            // already holds.
            save.Blist.box.Add(new AllInfoProto.Box { BoxID = 3, BoxLevel = 30, Cost = 10 });
            save.Blist.box.Add(new AllInfoProto.Box { BoxID = 4, BoxLevel = 60, Cost = 20 });
        });
        var boxes = (BoxPanel)Press("Box");
        // The header of the victory boxes shows a counter that starts at 0/10.
        Assert.Equal("0/10 胜", boxes.transform.Find("Ground/Contain/HeroSupply/Image/Text").GetComponent<Text>().text);
        Func<string, Button> slot = name => Button(boxes, "Ground/Contain/" + name + "/Image");
        Func<string, Button> action = name => Button(boxes, "Detail/Ground/Buttons/" + name);

        slot("FreeSupply").onClick.Invoke();
        Assert.True(action("Open").gameObject.activeSelf);
        action("Open").onClick.Invoke();
        RevealAndConfirm(3);
        Assert.True(boxes.gameObject.activeSelf);
        // Opening the free box starts its timer at index 1 of the client's box list, and it costs
        // no coins: the client and the save still agree.
        Assert.True(Static.Shop.Boxlist[1].StartTime > 0);
        Assert.Equal(account.Save.GoldCoin, Static.Player.GoldCoin);

        slot("WinSupply0").onClick.Invoke();
        action("Unlock").onClick.Invoke();
        // Unlocking makes the box's timer start and the SkipCoin button appear; the server's save
        // must show the same start at the same index.
        Assert.True(Harness.Until(() => Static.Shop.Boxlist[3].StartTime > 0 && action("SkipCoin").gameObject.activeSelf));
        Assert.True(account.Save.Blist.box[3].StartTime > 0);
        int ruby = Static.Player.Ruby;
        action("SkipCoin").onClick.Invoke();
        RevealAndConfirm(2);
        Assert.Equal(4, Static.Shop.Boxlist.Count);
        // Opening for ruby takes the 10 ruby that the SkipCoin button charges here, on both sides.
        Assert.Equal(ruby - 10, Static.Player.Ruby);
        Assert.Equal(ruby - 10, account.Save.Ruby);

        slot("WinSupply0").onClick.Invoke();
        action("Unlock").onClick.Invoke();
        // The second victory box, once unlocked, offers SkipAD instead, which the wait checks for.
        Assert.True(Harness.Until(() => action("SkipAD").gameObject.activeSelf));
        action("SkipAD").onClick.Invoke();
        Assert.False(Harness.Until(() => BoxOpenPanel.Instance.gameObject.activeSelf, 1));
        Vungle.FinishAdForTest();
        RevealAndConfirm(2);
        // After the ad opening, both the client and the save hold three boxes.
        Assert.Equal(3, Static.Shop.Boxlist.Count);
        Assert.Equal(3, account.Save.Blist.box.Count);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>Both leaderboards with the own row, the rank level from honour, and the rank reward once per cooldown.</summary>
    [Fact]
    public void RankShowsLeaderboardsAndGivesTheRewardOncePerCooldown()
    {
        // Two rivals whose honour lies above and below the player's 650, so that the player ranks
        // second.
        foreach (var (name, honor) in new[] { ("rival1", 900), ("rival2", 100) })
        {
            var rival = server.State.AddAccount(name, "password01", tutorial: false);
            rival.Save.Name = name;
            rival.Save.Honor = honor;
            // Stores a statistic for each rival, ten times its honour, so that both rivals also
            // appear on the win board.
            GameServer.DataService.SetStat(rival.Save, 255, 1, 1004, honor * 10);
        }
        var account = EnterMain(save => save.Honor = 650);
        // With 650 honour the rank level must be 5.
        Assert.Equal(5, RankFameManager.Instance.CurrentRank);
        var rank = (RankPanel)Press("Rank");
        // Both boards must list the two rivals and the player.
        Assert.True(Harness.Until(() => rank.HonorList.Count == 3 && rank.WinList.Count == 3));
        // Twenty frames give the scroll time to build its rows before their names are read.
        Engine.Step(20);
        Func<int, string> row = i => rank.transform.Find("Ground/Content/RankItemScroll/Scroll/Viewport/Content").GetChild(i).Find("Ground/Name").GetComponent<Text>().text;
        Assert.Equal(new[] { "rival1", "Ace", "rival2" }, new[] { row(0), row(1), row(2) });
        // With honour of 900, 650 and 100, the player comes second, which the header shows as
        // "No.2".
        Assert.Equal("No.2", rank.transform.Find("Ground/Content/Playerinfo/Ground/Image/Text").GetComponent<Text>().text);
        Assert.Equal("3000", rank.transform.Find("Ground/Content/FameReward/Ground/Coin/Number").GetComponent<Text>().text);

        // Sends an empty win list through the first client session, under the server's lock; the
        // wait that follows checks that the panel takes a list pushed by the server.
        lock (server.State) server.Sessions[0].Send(DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_RANK_WIN, GameServer.Wire.Serialize(new DataServerMessage.RankList()));
        Assert.True(Harness.Until(() => rank.WinList.Count == 0));
        // Switches to the Streaking tab before the reward is claimed.
        Button(rank, "Ground/Content/ButtonsScroll/Streaking").onClick.Invoke();
        int coins = Static.Player.GoldCoin;
        Button(rank, "Bottom/Btn_Get").onClick.Invoke();
        // The claim gives a box as well as 3000 coins: the wait ends when box 0 has started and
        // the reveal is showing.
        Assert.True(Harness.Until(() => Static.Shop.Boxlist[0].StartTime > 0 && BoxOpenPanel.Instance != null && BoxOpenPanel.Instance.gameObject.activeSelf));
        Assert.True(account.Save.Blist.box[0].StartTime > 0);
        Assert.Equal(coins + 3000, Static.Player.GoldCoin);
        Assert.Equal(coins + 3000, account.Save.GoldCoin);
        Button(BoxOpenPanel.Instance, "BoxItem/Btn_Skip").onClick.Invoke();
        Button(BoxResultPanel.Instance, "BoxResult/Btn_Confirm").onClick.Invoke();
        // The win board must fill again with its three rows after the empty list was sent.
        Assert.True(Harness.Until(() => rank.WinList.Count == 3));

        coins = Static.Player.GoldCoin;
        // A second claim inside the cooldown must leave the coins as they were after twenty
        // frames.
        Button(rank, "Bottom/Btn_Get").onClick.Invoke();
        Engine.Step(20);
        Assert.Equal(coins, Static.Player.GoldCoin);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>The list from the Achieve tables and the statistics (finished first), a claimed reward, and the server's checks on a claim.</summary>
    [Fact]
    public void AchievementsListAndClaimRewards()
    {
        var account = EnterMain(save =>
        {
            // The stored values 1000 and 500 show as 10 and 5 on the rows asserted below; the Hit
            // value is not read by any row here.
            GameServer.DataService.SetStat(save, 255, 0, (int)Statistics.Type.Win, 1000);
            GameServer.DataService.SetStat(save, 255, 0, (int)Statistics.Type.Hit, 10000);
            GameServer.DataService.SetStat(save, 255, 0, (int)Statistics.Type.HeadShot, 500);
        });
        var panel = (AchievementPanel)Press("Achievement");
        Func<int, Transform> item = i => panel.transform.Find("AchievementGround/ItemScroll/Viewport/Content").GetChild(i).Find("Ground");
        // A row reads as its name, its button text and its progress text, joined by spaces.
        Func<int, string> text = i => item(i).Find("Name").GetComponent<Text>().text + " " + item(i).Find("Btn_Get/Text").GetComponent<Text>().text + " " + item(i).Find("Slider/Text").GetComponent<Text>().text;
        // A finished achievement is listed first, ahead of the unfinished ones.
        Assert.Equal("初露锋芒 领取 10/10", text(0));
        Assert.Equal("神枪手 未完成 5/100", text(1));

        int coins = Static.Player.GoldCoin;
        item(0).Find("Btn_Get").GetComponent<Button>().onClick.Invoke();
        // Claiming unlocks achievement 101 and adds 100 coins, on the client and in the save.
        Assert.True(Harness.Until(() => Static.Player.Unlocked_Achievements.Contains(101)));
        Assert.Equal(coins + 100, Static.Player.GoldCoin);
        Assert.Equal(coins + 100, account.Save.GoldCoin);
        Button(BoxOpenPanel.Instance, "BoxItem/Btn_Skip").onClick.Invoke();
        Button(BoxResultPanel.Instance, "BoxResult/Btn_Confirm").onClick.Invoke();
        Engine.Step();
        // Once claimed, the row drops away and the next achievement moves to the top of the list.
        Assert.Equal("身经百战 未完成 10/50", text(0));

        // Raises the statistic on the client alone, so the server's save does not back the claim
        // that follows.
        Static.Achieve.Statistic.Add(SHeroType.Summary, Statistics.Type.HeadShot, 5);
        Button(panel, "AchievementGround/Btn_Back").onClick.Invoke();
        // The panel is reopened so its list is rebuilt from the raised statistic.
        Press("Achievement");
        // The first six characters cover the name, the space and the button text, so the progress
        // text is left out of the check.
        Assert.Equal("神枪手 领取", text(0).Substring(0, 6));
        coins = Static.Player.GoldCoin;
        item(0).Find("Btn_Get").GetComponent<Button>().onClick.Invoke();
        // The wait ends when the Add-kind value for head shots reads 5.
        Assert.True(Harness.Until(() => Static.Achieve.Statistic.GetValue(SHeroType.Summary, Statistics.Kind.Add, Statistics.Type.HeadShot) == 5));
        // The server turns down the claim: the row is back at the top and no coins are added.
        Assert.Equal("身经百战 未完成 10/50", text(0));
        Assert.Equal(coins, Static.Player.GoldCoin);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>Compose a title from blanks and save it, delete an owned title, fill the blanks at random and save that.</summary>
    [Fact]
    public void TitlesComposeDeleteAndFillAtRandom()
    {
        // Four owned titles, IDs 1 to 4.
        var account = EnterMain(save => { save.Honor = 650; save.Titles.Titles.AddRange(new[] { 1, 2, 3, 4 }); });
        var panel = (TitlePanel)Press("Title");
        Func<TitleItem[]> items = () => panel.transform.Find("Ground/Scroll View/Viewport/Content").GetComponentsInChildren<TitleItem>();
        Assert.Equal(4, items().Length);
        Func<string, Button> button = path => Button(panel, path);

        button("Ground/Editor/Blanks/Blank0/Btn_Change").onClick.Invoke();
        // Blank 0 takes the third item in the list, and blank 1 below takes the first; the preview
        // joins their texts.
        Button(items()[2], "Btn").onClick.Invoke();
        button("Ground/Editor/Blanks/Blank1/Btn_Change").onClick.Invoke();
        Button(items()[0], "Btn").onClick.Invoke();
        Assert.Equal("神秘的勇敢的", panel.transform.Find("Ground/Editor/Content/PreTitle").GetComponent<Text>().text);
        button("Bottom/Btn_Sure").onClick.Invoke();
        Assert.True(Harness.Until(() => !panel.gameObject.activeSelf));
        // The title is five slots, filled in blank order; -1 marks an empty slot, so items 2 and 0
        // give IDs 3 and 1.
        Assert.Equal(new[] { 3, 1, -1, -1, -1 }, Static.Player.Title.title);
        Assert.Equal(new[] { 3, 1, -1, -1, -1 }, account.Save.Titlebean.Titlebean);

        Press("Title");
        // The panel is given a frame after it opens before Settle is pressed.
        Engine.Step();
        // Settle switches to the delete pattern, where pressing an item selects it for deletion.
        button("Bottom/Btn_Settle").onClick.Invoke();
        // The fourth item is title 4, so the client and the save are left with 1, 2 and 3.
        Button(items()[3], "Btn").onClick.Invoke();
        button("Bottom/Btn_DeletePattern_Delete").onClick.Invoke();
        Assert.True(Harness.Until(() => Static.Player.Unlocked_Title.Count == 3));
        Assert.Equal(new[] { 1, 2, 3 }, account.Save.Titles.Titles);
        button("Bottom/Btn_DeletePattern_Back").onClick.Invoke();

        button("Ground/Editor/Content/Random").onClick.Invoke();
        button("Bottom/Btn_Sure").onClick.Invoke();
        Assert.True(Harness.Until(() => !panel.gameObject.activeSelf));
        Assert.Equal(1, account.Save.Titlebean.IsRandom);
        // Filtering out the -1 slots and sorting leaves exactly 1, 2 and 3, so the random fill
        // uses each remaining title once.
        Assert.Equal(new[] { 1, 2, 3 }, account.Save.Titlebean.Titlebean.Where(t => t >= 0).OrderBy(t => t));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>Going back from the delete pattern closes the panel, which opens again in the editor with the saved title.</summary>
    [Fact]
    public void TitlesBackFromDeletingReopensInTheEditor()
    {
        // The saved title holds only ID 2, so the editor's preview is expected to show its text on
        // reopening.
        EnterMain(save => { save.Honor = 650; save.Titles.Titles.AddRange(new[] { 1, 2 }); save.Titlebean.Titlebean.Add(2); });
        var panel = (TitlePanel)Press("Title");
        Engine.Step();
        Button(panel, "Bottom/Btn_Settle").onClick.Invoke();
        // Back from the delete pattern closes the whole panel, not just the pattern.
        Button(panel, "Bottom/Btn_Back").onClick.Invoke();
        Assert.False(panel.gameObject.activeSelf);
        Press("Title");
        Engine.Step();
        // On reopening, the panel is in the editor and not in the delete pattern.
        Assert.True(panel.transform.Find("Ground/Editor").gameObject.activeSelf);
        Assert.Equal("无畏的", panel.transform.Find("Ground/Editor/Content/PreTitle").GetComponent<Text>().text);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>
    /// Mail lists, reads a letter, closes it and goes back to the menu; the handbook pages by type and kind, and leads to the
    /// tutorial; the studio opens; the player panel shows the name and icon, saves a new icon on the server and goes back.
    /// </summary>
    [Fact]
    public void MailHandbookStudioAndPlayerPanels()
    {
        var account = EnterMain(save => save.IconPath = "Revolver");
        PanelBase menu = BoothManager.Instance.GetPanel("Main");
        var mail = Press("MailBox");
        Transform letters = mail.transform.Find("Ground/Content/BackGround/Scroll View/Viewport/Content");
        Assert.Equal(5, letters.childCount);
        Assert.False(mail.transform.Find("ReadPanel").gameObject.activeSelf);
        letters.GetChild(2).GetComponent<Button>().onClick.Invoke();
        Assert.True(mail.transform.Find("ReadPanel").gameObject.activeSelf);
        // The time label shows only its fixed text, with no time after it.
        Assert.Equal("时间：", mail.transform.Find("ReadPanel/Ground/Time").GetComponent<Text>().text);
        Button(mail, "ReadPanel/Ground/Pattern_Attachment/Btn_Close").onClick.Invoke();
        Assert.False(mail.transform.Find("ReadPanel").gameObject.activeSelf);
        Button(mail, "Bottom/Btn_Back").onClick.Invoke();
        Assert.False(mail.gameObject.activeSelf);
        Assert.True(menu.gameObject.activeSelf);
        // A second visit shows the same five letters, not five more.
        Press("MailBox");
        // The letters transform was found on the first visit and is read again, so this relies on
        // the same panel being reused.
        Assert.Equal(5, letters.childCount);
        Button(mail, "Bottom/Btn_Back").onClick.Invoke();

        var handbook = Press("Handbook");
        Func<string> content = () => handbook.transform.Find("Ground/Contain/Content/Text").GetComponent<Text>().text;
        Assert.Equal("狙击手擅长远距离射击。", content());
        Button(handbook, "Ground/Contain/Kind/Scroll View/Viewport/Content/Kind1/Btn").onClick.Invoke();
        Assert.Equal("左轮枪手出手迅速。", content());
        // Kind2 is hidden while Kind1 is selected.
        Assert.False(handbook.transform.Find("Ground/Contain/Kind/Scroll View/Viewport/Content/Kind2").gameObject.activeSelf);
        Button(handbook, "Ground/Contain/Type/Scroll View/Viewport/Content/Basic/Btn").onClick.Invoke();
        Assert.Equal("拖动瞄准，松开射击。", content());
        Button(handbook, "Bottom/Btn_Back").onClick.Invoke();
        Assert.False(handbook.gameObject.activeSelf);

        var studio = Press("Studio");
        Button(studio, "Ground/Content/ProjectScroll/project1/Btn").onClick.Invoke();
        // The first studio project shows that it is locked.
        Assert.Equal("未解锁", studio.transform.Find("Ground/Content/Detail/CurrentContent").GetComponent<Text>().text);
        Button(studio, "Bottom/Btn_Back").onClick.Invoke();
        Assert.False(studio.gameObject.activeSelf);

        var player = Press("Player");
        Assert.Equal("名字：Ace", player.transform.Find("Ground/Icon/Name").GetComponent<Text>().text);
        Button(player, "Ground/Btn_Icon").onClick.Invoke();
        Button(player, "ChangeIcon/Ground/IconScroll/Viewport/Content/Icon1").onClick.Invoke();
        Button(player, "ChangeIcon/Ground/Btn_Confirm").onClick.Invoke();
        // The sprite is read from the chosen tile after confirming, then compared as the same
        // object with the player's icon.
        Sprite icon = player.transform.Find("ChangeIcon/Ground/IconScroll/Viewport/Content/Icon1").GetComponent<Image>().sprite;
        Assert.Same(icon, player.transform.Find("Ground/Icon/Image").GetComponent<Image>().sprite);
        // The save is read under the server's lock, and the wait ends when the icon's sprite name
        // has been stored there.
        Assert.True(Harness.Until(() => { lock (server.State) return account.Save.IconPath == icon.name; }));
        Button(player, "Ground/Btn_Back").onClick.Invoke();
        Assert.False(player.gameObject.activeSelf);
        Assert.True(menu.gameObject.activeSelf);

        Press("Handbook");
        Button(BoothManager.Instance.GetPanel("Handbook"), "Bottom/Btn_Guide").onClick.Invoke();
        // Two frames pass for the guide to switch scenes; the loading scene is active while its
        // target is "Novice".
        Engine.Step(2);
        Assert.Equal("Novice", LoadingScene.sceneName);
        Assert.Equal("Loading1", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>The settings: pages by tag, a log flag and the decimal mark kept in PlayerPrefs, the language stepped; the menu's sound settings.</summary>
    [Fact]
    public void SettingsPagesAndSound()
    {
        EnterMain();
        // The Debug flags are statics that outlast this test, so they are saved here and put back
        // after the toggle changes them.
        var flags = (Debug.LogOn, Debug.LogInScreen, Debug.LogFadeout, Debug.IsLogSave, Debug.IsLogReport);
        Static.Config.OpenSettingPanel();
        Engine.Step();
        var settings = Static.Eternal.Instance.MainSetting;
        // The settings panel has two pages, named by their codes.
        Assert.Equal(new[] { "UI_General", "Log" }, settings.PageList.Select(p => p.PageName_Code));
        settings.TagGroup.GetChild(1).GetComponent<Button>().onClick.Invoke();
        var fadeout = settings.PageList[1].GetComponentsInChildren<Setting.SToggle>().Single(t => t.PlayerPref == "LogFadeout").GetComponent<Toggle>();
        // A pointer click with null event data flips the toggle, which writes the LogFadeout pref
        // and sets the Debug flag.
        fadeout.OnPointerClick(null);
        Assert.Equal(1, PlayerPrefs.GetInt("LogFadeout"));
        Assert.True(Debug.LogFadeout);
        settings.TagGroup.GetChild(0).GetComponent<Button>().onClick.Invoke();
        var language = settings.PageList[0].GetComponentInChildren<Setting.SToggleGroup>().transform;
        var before = Language.Current;
        language.Find("Next").GetComponent<Button>().onClick.Invoke();
        var next = Language.Current;
        // The language pref stores the language as its enum number.
        Assert.Equal((int)next, PlayerPrefs.GetInt("Language"));
        language.Find("Previous").GetComponent<Button>().onClick.Invoke();
        // Stepping back moves the language away from the one Next picked, and the pref follows.
        Assert.NotEqual(next, Language.Current);
        Assert.Equal((int)Language.Current, PlayerPrefs.GetInt("Language"));
        // Restores the language, the flags and the toggle, so later tests in the same process see
        // them as before.
        Language.Current = before;
        (Debug.LogOn, Debug.LogInScreen, Debug.LogFadeout, Debug.IsLogSave, Debug.IsLogReport) = flags;
        fadeout.isOn = false;

        // The small sound settings panel opens from the menu's Btn_Setting and lives under UIRoot.
        BoothManager.Instance.GetPanel("MainPanel").transform.Find("Buttons/Btn_Setting").GetComponent<Button>().onClick.Invoke();
        var mini = UIRoot.Instance.transform.Find("SettingPanelMini");
        Assert.True(mini.gameObject.activeSelf);
        // The bgm image toggles the background music; it is pressed twice below to turn it off and
        // on again.
        Button(mini, "PanelBg/bgm/Image").onClick.Invoke();
        Assert.False(SoundManager.soundConfig.isOpenBgm);
        mini.Find("PanelBg/soundEffect/musicProgress").GetComponent<Slider>().value = 0.5f;
        Assert.Equal(0.5f, SoundManager.soundConfig.musicEffectVolume);
        Button(mini, "PanelBg/bgm/Image").onClick.Invoke();
        Assert.True(SoundManager.soundConfig.isOpenBgm);
        Button(mini, "PanelBg/btn-off").onClick.Invoke();
        Assert.False(mini.gameObject.activeSelf);
        // By the time the panel has closed, the volume has been written as JSON to
        // SoundConfig.text in the platform's data path.
        Assert.Contains("\"musicEffectVolume\":0.5", System.IO.File.ReadAllText(PathUnit.GetPathByPlatform() + "SoundConfig.text"));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>With the titles full, the shop refuses a title and a box asks twice (full, then confirm) before it opens; the menu's coins roll to the balance.</summary>
    [Fact]
    public void FullTitlesBlockTheShopAndWarnBeforeABox()
    {
        var account = EnterMain(save =>
        {
            save.GoldCoin = 5000;
            // 500 titles with IDs 1000 to 1499 fill the player's title store.
            save.Titles.Titles.AddRange(Enumerable.Range(1000, 500));
            // The first item of the random stock becomes a title, which the full store must
            // refuse.
            save.Shops.Shops[0].value.thing[0] = new AllInfoProto.ShopThing { Kind = AllInfoProto.PropKind.TITLE, ID = 101, Num = 1, Price = 900 };
        });
        Transform coins = BoothManager.Instance.GetPanel("MainPanel").transform.Find("CoinPanel/Coin/Text");
        // The menu's coin label rolls up to the balance, so the test waits up to five seconds for
        // it to reach 5000.
        Assert.True(Harness.Until(() => coins.GetComponent<Text>().text == "5000", 5));
        Transform tips = GameObject.Find("TipPanel").transform;

        var shop = Press("Shop");
        Button(shop, "ShopBottom/Btn_Buy").onClick.Invoke();
        // A tip appears instead of the purchase, and the buy dialog stays shrunk to zero scale.
        Assert.True(tips.Find("TipPanel2").gameObject.activeSelf);
        Assert.Equal(Vector3.zero, shop.transform.Find("WarnningGround").localScale);
        Button(tips, "TipPanel2/TipPanel/btn-confirm").onClick.Invoke();
        Button(shop, "ShopBottom/Btn_Back").onClick.Invoke();

        var boxes = Press("Box");
        Button(boxes, "Ground/Contain/FreeSupply/Image").onClick.Invoke();
        Button(boxes, "Detail/Ground/Buttons/Open").onClick.Invoke();
        // The free box asks twice: TipPanel2 first, then TipPanel once the first tip is confirmed.
        Assert.True(tips.Find("TipPanel2").gameObject.activeSelf);
        Button(tips, "TipPanel2/TipPanel/btn-confirm").onClick.Invoke();
        Assert.True(tips.Find("TipPanel").gameObject.activeSelf);
        // The box must stay closed until the second tip is confirmed.
        Assert.False(Harness.Until(() => BoxOpenPanel.Instance != null && BoxOpenPanel.Instance.gameObject.activeSelf, 0.5));
        Button(tips, "TipPanel/TipPanel/btn-confirm").onClick.Invoke();
        Assert.True(Harness.Until(() => BoxOpenPanel.Instance != null && BoxOpenPanel.Instance.gameObject.activeSelf));
        // The save ends up with 500 coins more than the 5000 it started with, that is 5500.
        Assert.Equal(5000, account.Save.GoldCoin - 500);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>The award round: the refresh cooldown kept in AwardRTime, new prizes from the server after an ad (not before), the round's end and home.</summary>
    [Fact]
    public void AwardRoundRefreshesItsPrizesAfterAnAdAndEnds()
    {
        EnterMain();
        // Clears any earlier settlement before the Award scene is loaded directly; three frames
        // let it start.
        FightManager.settlement = null;
        UnityEngine.SceneManagement.SceneManager.LoadScene("Award");
        Engine.Step(3);
        var ui = GameObject.Find("AwardUI").GetComponent<AwardUI>();
        Assert.False(ui.refreshBtn.interactable);
        // The refresh cooldown is stored in the AwardRTime pref, so the button starts disabled
        // with fifteen minutes left.
        Assert.NotEqual("", PlayerPrefs.GetString("AwardRTime"));
        Assert.Equal("00:15:00", ui.rTimeText.text);

        var before = ui.aM.awardArray.Select(a => a.award).ToArray();
        ui.RefreshBtnUp();
        // Before the ad has finished, no prop list arrives within a second.
        Assert.False(Harness.Until(() => AwardManager.propList != null, 1));
        Vungle.FinishAdForTest();
        // The wait ends when the load cover is gone and the first prize is no longer a Tower.
        Assert.True(Harness.Until(() => !ui.loadCover.activeSelf && ui.aM.awardArray[0].award != Award.Tower));
        // The new prizes contain no Skin, and they differ from the prizes noted before the
        // refresh.
        Assert.DoesNotContain(Award.Skin, ui.aM.awardArray.Select(a => a.award));
        Assert.NotEqual(before, ui.aM.awardArray.Select(a => a.award).ToArray());

        ui.ReloadCancel();
        Assert.True(Harness.Until(() => ui.coverCanvas1.gameObject.activeSelf));
        // Ending the round shows a total of "+0" gold.
        Assert.Equal("+0", ui.goldNum.text);
        ui.HomeBtnUp();
        Assert.True(Harness.Until(() => UIRoot.Instance));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>
    /// A hero in the shop stands as its avatar, skinned from the hero's bone source, again when the shop is shown a second time;
    /// an owned hero is marked and cannot be bought; one bought is unlocked, and still so after logging in again.
    /// </summary>
    [Fact]
    public void ShopShowsHeroAvatars()
    {
        EnterMain(save =>
        {
            save.GoldCoin = 5000;
            save.Shops.Shops[0].value.thing[0] = new AllInfoProto.ShopThing { Kind = AllInfoProto.PropKind.HERO, ID = 3, Num = 1, Price = 900 };
            save.Shops.Shops[0].value.thing[1] = new AllInfoProto.ShopThing { Kind = AllInfoProto.PropKind.HERO, ID = 1, Num = 1, Price = 900 };
        });
        var shop = Press("Shop");
        // The shop is opened, closed and opened again, so the avatar checks below cover a second
        // showing.
        Button(shop, "ShopBottom/Btn_Back").onClick.Invoke();
        Press("Shop");
        Transform items = shop.transform.Find("ShopGround/ShopitemGround/ShopitemScroll/Viewport/Content");
        Assert.Equal(4, items.childCount);
        var avatar = items.GetChild(0).Find("Background/ItemGround/ItemCore/HERO/Core").GetComponentInChildren<MyAvatar>();
        // Hero 3 appears as "Ninjia", and its NinjiaAll renderer must have a mesh.
        Assert.Equal("Ninjia", avatar.currentHero);
        Assert.NotNull(avatar.transform.Find("NinjiaAll").GetComponent<SkinnedMeshRenderer>().sharedMesh);
        Assert.False(items.GetChild(0).Find("SoldOutMark").gameObject.activeSelf);

        Assert.True(items.GetChild(1).GetComponent<ShopItem>().alreadyOwned);
        Button(items.GetChild(1), "Background").onClick.Invoke();
        // Selecting an owned hero leaves the buy button disabled.
        Assert.False(Button(shop, "ShopBottom/Btn_Buy").interactable);

        Button(items.GetChild(0), "Background").onClick.Invoke();
        Button(shop, "ShopBottom/Btn_Buy").onClick.Invoke();
        Button(shop, "WarnningGround/WarnningPanel/Btn_Sure").onClick.Invoke();
        // The purchase unlocks the hero on the client.
        Assert.True(Harness.Until(() => !Static.Player.Own["Ninjia"].isLock));
        // A second login runs a fresh start that resets the client's statics, so the hero's
        // unlocked state must now come from the server's save.
        LogIn();
        Assert.False(Static.Player.Own["Ninjia"].isLock);
        Assert.Empty(Engine.Exceptions);
    }
}

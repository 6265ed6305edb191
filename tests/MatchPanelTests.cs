using System;
using System.Linq;
using GameServer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The test lobby (TempMatch, TempLoading), the match panels of the main menu, the fight's end panel and the result upload.</summary>
public class MatchPanelTests : IDisposable
{
    readonly Server server;

    /// <summary>The tables, texts and bundles the start has loaded; the game's match state at rest, no orders left unacknowledged from an earlier run.</summary>
    public MatchPanelTests()
    {
        Harness.NewRun();
        foreach (var region in new[] { "华北1", "华南1", "华东1" })
            foreach (var field in new[] { "ServerInfo.", "GameInit." }) PlayerPrefs.SetString(field + region, Server.Host);
        if (!Data.Inited) Data.InitData();
        var boot = new GameObject("Boot").AddComponent<Boot>();
        if (!AssetBundleManager.Instance.isLoadConfig) AssetBundleManager.Instance.LoadConfig(boot);
        if (!Multilingual.isFinish) Multilingual.LoadFromAssetBundle(boot);
        Assert.True(Engine.RunUntil(() => Multilingual.isFinish, 100));
        if (Static.Server.NetStateManager != null) Static.Server.NetStateManager.Quit = true;
        Static.Match.GameState = MatchState.Idle;
        Static.Battle.RoomID = 0;
        Static.Game.inited = false;
        Client.OM = new OrderManager();
        server = new Server().Start();
    }

    class Boot : MonoBehaviour { }

    public void Dispose()
    {
        if (Static.Server.NetStateManager != null) Static.Server.NetStateManager.Quit = true;
        Static.Match.GameState = MatchState.Idle;
        Static.Game.Quit();
        server.Stop();
    }

    /// <summary>The test lobby: three different heroes picked (fewer send nothing), its match button joins a test match with them, which loads into the fight.</summary>
    [Fact]
    public void TestLobbyJoinsATestMatchWithThePickedHeroesAndLoadsTheFight()
    {
        Harness.Load("TempMatch");
        TempMatch lobby = GameObject.Find("TempMatch").GetComponent<TempMatch>();
        lobby.Buttons[(int)HeroType.Sniper].onClick.Invoke();
        lobby.TryMatch();
        Harness.Until(() => false, 0.3);
        Assert.Empty(server.Match.Rooms);
        foreach (HeroType h in new[] { HeroType.Sniper, HeroType.Bazooka, HeroType.Revolver, HeroType.Police })
            lobby.Buttons[(int)h].onClick.Invoke();
        Assert.Equal((HeroType.Sniper, HeroType.Bazooka, HeroType.Revolver), (lobby.LeftPlayer.Hero1, lobby.LeftPlayer.Hero2, lobby.LeftPlayer.Hero3));
        lobby.TryMatch();
        Assert.True(Harness.Until(() => SceneManager.GetActiveScene().name == "Fight", 10));
        Room room = server.Match.Rooms.Single();
        Assert.Equal(new[] { HeroType.Sniper, HeroType.Bazooka, HeroType.Revolver }, room.Players[0].Heros.Select(h => (HeroType)h.Type));
        Engine.RunFor(1);
        FightManager fight = GameObject.Find("FightManager").GetComponent<FightManager>();
        Assert.Equal(new[] { Role.Sniper, Role.Bazooka, Role.Revolver }, fight.player.group.Select(h => h.role));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>The test loading screen: the two PlayerSets' one-round battle built here, the fight opened after three seconds with those heroes.</summary>
    [Fact]
    public void TestLoadingBuildsTheOneRoundBattleLocallyAndOpensTheFight()
    {
        (Static.Player.OnlyCode, Static.Player.ID) = ("tester", 1);
        Harness.Load("TempLoading");
        Assert.Equal(MatchState.Loading, Static.Match.GameState);
        Engine.RunFor(2);
        Assert.Equal("TempLoading", SceneManager.GetActiveScene().name);
        Engine.RunFor(1.5f);
        Assert.Equal("Fight", SceneManager.GetActiveScene().name);
        Engine.RunFor(1);
        FightManager fight = GameObject.Find("FightManager").GetComponent<FightManager>();
        Assert.Equal(new[] { Role.Revolver, Role.Sniper, Role.Bazooka }, fight.player.group.Select(h => h.role));
        Assert.Equal(new[] { Role.Sniper, Role.Revolver, Role.Bazooka }, fight.enemy.group.Select(h => h.role));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>The main menu's search: its match button opens the matching panel, which joins the match; the cancel button, shown after a second, leaves it.</summary>
    [Fact]
    public void MainMenuMatchingPanelJoinsTheMatchAndItsCancelLeavesIt()
    {
        server.Match.PairAfter = TimeSpan.FromHours(1);
        MatchingPanelManager manager = OpenMatching();
        MatchingPanel matching = manager.MatchingPanel;
        Assert.Equal((true, false, MatchState.Matching), (matching.gameObject.activeInHierarchy, matching.CancelBtn.activeSelf, Static.Match.GameState));
        Assert.True(Harness.Until(() => server.Match.Rooms.Any(r => r.Players[0].Name == "Ace")));
        Engine.RunFor(1.1f);
        Assert.True(matching.CancelBtn.activeSelf);
        matching.CancelBtn.GetComponent<Button>().onClick.Invoke();
        Assert.True(Harness.Until(() => !server.Match.Rooms.Any(r => r.Players[0].Name == "Ace")));
        Assert.Equal((MatchState.Idle, false), (Static.Match.GameState, manager.gameObject.activeSelf));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>
    /// The confirming panel of a found match: its cancel leaves the match (the stand-in has it before the game takes up the
    /// battle handoff that its own confirm brought); pressed again and confirmed, the match goes on to the battle.
    /// </summary>
    [Fact]
    public void ConfirmingPanelCancelLeavesTheFoundMatchAndConfirmGoesOn()
    {
        server.Match.PairAfter = TimeSpan.FromHours(1);
        MatchingPanelManager manager = OpenMatching();
        ConfirmingPanel confirming = manager.ConfirmingPanel;
        Action release = HoldConfirming(manager);
        Assert.Equal(("等待双方确认", false), (confirming.Text.text, manager.MatchingPanel.gameObject.activeSelf));
        confirming.Btn_Cancel.GetComponent<Button>().onClick.Invoke();
        lock (Client.OM.OrderDic)
        {
            release();
            Assert.True(Harness.Until(() => server.Match.Rooms.Count == 0));
        }
        Assert.False(manager.gameObject.activeSelf);

        BoothManager.Instance.GetPanel("MainPanel").transform.Find("Buttons/Btn_Match").GetComponent<Button>().onClick.Invoke();
        release = HoldConfirming(manager);
        confirming.Btn_Confirm.GetComponent<Button>().onClick.Invoke();
        Assert.Equal(("等待对方确认", false, true), (confirming.Text.text, confirming.Btn_Confirm.activeSelf, confirming.Confirmed));
        release();
        Assert.True(Harness.Until(() => Static.Match.GameState == MatchState.Loading));
        Engine.Step();
        Assert.Equal(("对方已准备完毕", true), (confirming.Text.text, server.Match.Rooms.Single().Confirmed));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>
    /// Lets the stand-in find the opponent, then holds the stand-in (its lock) while the game takes the news, until the
    /// confirming panel shows: what the game sends meanwhile (its own CheckBack first) waits for the returned release.
    /// </summary>
    Action HoldConfirming(MatchingPanelManager manager)
    {
        Assert.True(Harness.Until(() => server.Match.Rooms.Count == 1));
        Room room = server.Match.Rooms[0];
        var held = new System.Threading.ManualResetEventSlim();
        var go = new System.Threading.ManualResetEventSlim();
        lock (Client.OM.OrderDic)
        {
            server.Match.PairAfter = TimeSpan.Zero;
            Assert.True(Harness.Until(() => { lock (server.Match) return room.Paired; }));
            new System.Threading.Thread(() => { lock (server.Match) { held.Set(); go.Wait(); } }).Start();
            held.Wait();
            server.Match.PairAfter = TimeSpan.FromHours(1);
        }
        Assert.True(Harness.Until(() => manager.ConfirmingPanel.gameObject.activeInHierarchy));
        return go.Set;
    }

    /// <summary>Logs in, enters the main menu and presses its match button (the menu's Lua calls MatchManager.StartMatch) for an online match, or the single test.</summary>
    MatchingPanelManager OpenMatching(bool single = false)
    {
        server.State.AddAccount("lobby01", "password01", tutorial: false).Save.Name = "Ace";
        Harness.StartLogin(server, ("datacollect", "agreed"), ("AllAccount", "{\"data\":{\"lobby01\":\"password01\"}}"), ("LastLogin", "lobby01#password01#" + server.DataServerName));
        Assert.True(Harness.Until(() => Harness.Screen() != null && Harness.Screen().Main != null && Static.Player.Name == "Ace"));
        Harness.Screen().Main.transform.Find("Btn_Enter").GetComponent<Button>().onClick.Invoke();
        Assert.True(Harness.Until(() => UIRoot.Instance && MatchManager.Instance));
        Assert.Equal(MatchState.Idle, Static.Match.GameState);
        Static.Match.IsSingleTest = single;
        BoothManager.Instance.GetPanel("MainPanel").transform.Find("Buttons/Btn_Match").GetComponent<Button>().onClick.Invoke();
        Engine.Step();
        return MatchManager.Instance.MatchingPanel;
    }

    /// <summary>
    /// A lost fight from the menu's match: the stand-in opponent fires at the player's last hero; the battle server's end shows
    /// the end cover with the data server's settlement (no coins on a loss); its Next button shows the matching cover, whose
    /// faces start a new match after 15 s; its Cancel leaves that match, and the end cover's Home goes back to the menu.
    /// </summary>
    [Fact]
    public void ALostFightsEndCoverMatchesAgainAndGoesHome()
    {
        server.Match.PairAfter = TimeSpan.FromHours(1);
        OpenMatching(single: true);
        Assert.True(Harness.Until(() => SceneManager.GetActiveScene().name == "Fight"));
        Engine.RunFor(1);
        Room room = server.Match.Rooms.Single();
        lock (server.Match) room.Sides[0].Hp = new[] { MatchService.Damage, 0, 0 };
        FightManager fight = GameObject.Find("FightManager").GetComponent<FightManager>();
        Transform cover = fight.coverCanvas.transform, matching = fight.fU.coverCanvas2.transform;
        Assert.True(Harness.Until(() => cover.gameObject.activeSelf));
        Assert.Equal((1, 0, "+0", "-10"), (room.Winner, Static.Battle.LeftInfo.herolist[0].HP, fight.fU.goldNum.text, fight.fU.fameNum.text));

        cover.Find("Next").GetComponent<Button>().onClick.Invoke();
        Assert.True(matching.Find("Faces").gameObject.activeInHierarchy);
        Engine.RunFor(14);
        Assert.Single(server.Match.Rooms);
        Engine.RunFor(1.1f);
        Assert.True(Harness.Until(() => server.Match.Rooms.Count == 2));
        matching.Find("Cancel").GetComponent<Button>().onClick.Invoke();
        Assert.True(Harness.Until(() => server.Match.Rooms.Count == 1));
        Assert.False(matching.gameObject.activeSelf);

        cover.Find("Home").GetComponent<Button>().onClick.Invoke();
        Assert.True(Harness.Until(() => SceneManager.GetActiveScene().name == "Main"));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>The older networking battle's end (FinishPanel), after the start: a loss leaves at once and uploads nothing; a win uploads the result and its main-menu button waits for the answer.</summary>
    [Fact]
    public void NetworkBattleEndUploadsAWinBeforeGoingBackAndALossNot()
    {
        var upload = new UploadService().Start(80);
        try
        {
            Harness.StartLogin(server);
            Assert.True(Harness.Until(() => Harness.Screen() != null));
            var boot = new GameObject("Boot").AddComponent<Boot>();
            AssetBundleManifestManager.Instance.LoadManifest(boot);
            var bundles = new[] { "Common", "Buff", "Sniper", "Revolver", "Police" }.Select(b => ("BattleGround", b)).Append(("UI", "PVP")).ToList();
            foreach (var (type, name) in bundles) AssetBundleManager.Instance.LoadAssetBundle(type, name, null, null, boot);
            Assert.True(Engine.RunUntil(() => bundles.All(b => AssetBundleManager.Instance.IsFinish(b.Item1, b.Item2)), 100));
            (Static.Player.OnlyCode, Static.Player.Honor, Static.Achieve.Updated) = ("tester", 100, false);
            Static.Shop.Boxlist = Enumerable.Range(0, 7).Select(i => new AllInfoProto.Box { Cost = i == 4 ? -1 : 3 }).ToList();

            FinishPanel panel = EndNetworkBattle(1);
            Assert.Equal("-10", panel.transform.Find("Lose/RenownIcon/Text").GetComponent<Text>().text);
            panel.transform.Find("Btn-MainMenu").GetComponent<Button>().onClick.Invoke();
            Engine.Step(2);
            Assert.Equal(("New Scene", 90), (SceneManager.GetActiveScene().name, Static.Player.Honor));

            panel = EndNetworkBattle(0);
            panel.transform.Find("Btn-MainMenu").GetComponent<Button>().onClick.Invoke();
            Engine.RunFor(1);
            Assert.Equal("networking", SceneManager.GetActiveScene().name);
            Assert.True(Harness.Until(() => SceneManager.GetActiveScene().name == "New Scene", 10));
            GameControl sent = upload.Controls.Single();
            Assert.Equal((12, "tester", SystemInfo.deviceUniqueIdentifier), (sent.State, sent.Winer, sent.DeviceUniqueIdentifier));
            Assert.Equal((100, 4, 4, true), (Static.Player.Honor, Static.Shop.Boxlist[2].Cost, Static.Shop.NewBox, Static.Achieve.Updated));
            Assert.Empty(Engine.Exceptions);
        }
        finally { upload.Stop(); }
    }

    /// <summary>A win whose result upload finds no upload server still leaves by its main-menu button once the request has failed.</summary>
    [Fact]
    public void NetworkBattleWonWithTheUploadFailingStillGoesBack()
    {
        Harness.StartLogin(server);
        Assert.True(Harness.Until(() => Harness.Screen() != null));
        var boot = new GameObject("Boot").AddComponent<Boot>();
        AssetBundleManifestManager.Instance.LoadManifest(boot);
        var bundles = new[] { "Common", "Buff", "Sniper", "Revolver", "Police" }.Select(b => ("BattleGround", b)).Append(("UI", "PVP")).ToList();
        foreach (var (type, name) in bundles) AssetBundleManager.Instance.LoadAssetBundle(type, name, null, null, boot);
        Assert.True(Engine.RunUntil(() => bundles.All(b => AssetBundleManager.Instance.IsFinish(b.Item1, b.Item2)), 100));
        Static.Shop.Boxlist = Enumerable.Range(0, 7).Select(i => new AllInfoProto.Box { Cost = 3 }).ToList();

        EndNetworkBattle(0).transform.Find("Btn-MainMenu").GetComponent<Button>().onClick.Invoke();
        Assert.True(Harness.Until(() => SceneManager.GetActiveScene().name == "New Scene", 10));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>A connected networking battle (the battle server's GameInfo, the last end cleared as its handoff does) that the battle server has just ended.</summary>
    static FinishPanel EndNetworkBattle(int winner)
    {
        var player = new Proto.ServerMatchInfo { TowerSkin = 1, Heros = { new Proto.Hero((int)HeroType.Sniper, 2), new Proto.Hero((int)HeroType.Revolver, 1001), new Proto.Hero((int)HeroType.Police, 6001) } };
        var start = new Proto.GameStartInfo { Playerlist = { player, player }, roundlist = { new Proto.Round { Left = Side(), Right = Side() } } };
        (Static.Match.GameState, Static.Battle.TempGGinfo) = (MatchState.Confirming, null);
        Processer.GameInfo(ProtobufHelper.Instance.Serialize(start), null);
        Harness.Load("networking");
        Engine.RunFor(0.5f);
        Static.Battle.TempGGinfo = new Proto.GGInfo { Winner = winner, Win = new Proto.Wealth(100, 10, 0), Lose = new Proto.Wealth(0, -10, 0) };
        Engine.Step(2);
        return UiController.Instance.finishPanel;
    }

    static Proto.BattleInfo Side()
    {
        var info = new Proto.BattleInfo { tower = new Proto.Tower { Movement = new Proto.TowerMove() }, energy = new Proto.Energy(), wrath = new Proto.Wrath(), state = new Proto.State() };
        for (int i = 0; i < 3; i++) info.herolist.Add(new Proto.Shero { HP_ = 100, Bullet = 6, Params = new Proto.PropertyParams(), Shield = new Proto.Shield(), Robust = new Proto.Robust() });
        return info;
    }
}

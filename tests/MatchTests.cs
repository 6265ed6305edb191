using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GameServer;
using Proto;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The online match from the start against the server stand-in: the menu's match button, Loading, the fight, its end, the award round.</summary>
public class MatchTests : IDisposable
{
    readonly Server server = new Server().Start();
    readonly Account account;

    public MatchTests()
    {
        account = server.State.AddAccount("tester", "pw", tutorial: false);
        account.Save.Name = "Tester";
    }

    public void Dispose()
    {
        if (Static.Server.NetStateManager != null) Static.Server.NetStateManager.Quit = true;
        Static.Game.Quit();
        server.Stop();
    }

    /// <summary>Logs in from the start, enters the menu (at rest) and presses its match button: the stand-in opponent is found, Loading, then the fight, past the round start that holds the controls for 1.8 s.</summary>
    FightManager FightFromTheMenu()
    {
        Harness.StartLogin(server, ("datacollect", "agreed"), ("AllAccount", "{\"data\":{\"tester\":\"pw\"}}"), ("LastLogin", "tester#pw#" + server.DataServerName));
        Assert.True(Harness.Until(() => Harness.Screen() != null && Harness.Screen().Main != null && Static.Player.Name == "Tester"));
        Harness.Screen().Main.transform.Find("Btn_Enter").GetComponent<Button>().onClick.Invoke();
        Assert.True(Harness.Until(() => UIRoot.Instance && MatchManager.Instance));
        Assert.Equal(MatchState.Idle, Static.Match.GameState);
        BoothManager.Instance.GetPanel("MainPanel").transform.Find("Buttons/Btn_Match").GetComponent<Button>().onClick.Invoke();
        Assert.True(Harness.Until(() => SceneManager.GetActiveScene().name == "Loading"));
        Assert.True(Harness.Until(() => SceneManager.GetActiveScene().name == "Fight"));
        Engine.RunFor(2);
        return GameObject.Find("FightManager").GetComponent<FightManager>();
    }

    /// <summary>
    /// From the menu into the fight with the stand-in; a shot aimed above the opponent misses, a level one hits; the emoji button
    /// sends Emoji, the move button moves the tower, the skill button sends Skill and a hero's face switches to that hero.
    /// </summary>
    [Fact]
    public void MenuMatchLeadsToTheFightWhereOnlyAimedShotsHit()
    {
        FightManager fight = FightFromTheMenu();
        Room room = server.Match.Rooms.Single();
        Assert.Equal(("Tester", "Stand-in"), (room.Players[0].Name, Static.Battle.tempright.Name));
        Assert.Equal(new[] { Role.Sniper, Role.Revolver, Role.Bazooka }, fight.player.group.Select(h => h.role));

        Assert.True(Harness.Until(() => XTime.SpanList.Count > 0, 5));
        Fire(100);
        lock (server.Match) Assert.Equal((MatchService.MaxBullets - 1, MatchService.MaxHp), (room.Sides[0].Bullets[0], room.Sides[1].Hp[0]));
        Fire(0);
        Assert.True(Harness.Until(() => Static.Battle.RightInfo.Current.HP_ < MatchService.MaxHp, 5));

        fight.fU.transform.Find("DialogBtn").GetComponent<Button>().onClick.Invoke();
        fight.fU.dialogBtnBox.Find("2").GetComponent<Button>().onClick.Invoke();
        Assert.True(Harness.Until(() => { lock (server.Match) return room.Syncs.Any(s => s.Type == (int)SyncType.Emoji); }, 5));

        float height = fight.player.transform.position.y;
        var move = fight.fU.moveBtn.GetComponent<UnityEngine.EventSystems.EventTrigger>();
        move.OnPointerDown(null);
        Assert.True(Harness.Until(() => fight.player.transform.position.y != height, 5));
        move.OnPointerUp(null);
        fight.fU.skillBtn.onClick.Invoke();
        fight.fU.faceTimersL[2].btn.onClick.Invoke();
        var sent = new[] { SyncType.Move, SyncType.Move, SyncType.Skill, SyncType.Exchange };
        Assert.True(Harness.Until(() => { lock (server.Match) return room.Syncs.Select(s => (SyncType)s.Type).Where(sent.Contains).SequenceEqual(sent); }, 5));
        Assert.True(Harness.Until(() => fight.player.gI == 2, 5));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>
    /// A won fight: the data server's settlement (coins and fame, credited to the save) and the award round with the prize wall it
    /// dealt; its move button moves the revolver, three shots at the scrolling bottles win their prizes, which the round's end credits to the save; Home goes back to the
    /// menu with the save's balance.
    /// </summary>
    [Fact]
    public void AWonFightLeadsToTheAwardRoundWhoseHitsAreCreditedAndHomeToTheMenu()
    {
        int coins = account.Save.GoldCoin, ruby = account.Save.Ruby, fame = account.Save.Honor;
        FightManager fight = FightFromTheMenu();
        Room room = server.Match.Rooms.Single();
        Assert.True(Harness.Until(() => XTime.SpanList.Count > 0, 5));
        lock (server.Match) room.Sides[1].Hp = new[] { MatchService.Damage, 0, 0 };
        Fire(0);
        Assert.True(Harness.Until(() => SceneManager.GetActiveScene().name == "Award", 10));
        Assert.Equal((0, coins + 100, fame + 20), (room.Winner, account.Save.GoldCoin, account.Save.Honor));
        Engine.Step(2);
        AwardUI ui = GameObject.Find("AwardUI").GetComponent<AwardUI>();
        Assert.DoesNotContain(ui.aM.awardArray, a => a.award == Award.Tower || a.award == Award.Skin || a.award == Award.Weapon);

        var move = ui.moveBtn.GetComponent<UnityEngine.EventSystems.EventTrigger>();
        move.OnPointerDown(null);
        Engine.RunFor(0.3f);
        Assert.True(ui.player.curSpeed > 0);
        move.OnPointerUp(null);
        for (int i = 0; i < 3; i++)
        {
            Input.mousePosition = new Vector3(1500, 500, 0);
            Input.SetMouseButton(0, true);
            Engine.Step(2);
            Input.SetMouseButton(0, false);
            Engine.RunFor(0.5f);
        }
        Assert.Equal(3, ui.awardIds.Count);
        Assert.True(Harness.Until(() => ui.coverCanvas1.gameObject.activeSelf, 10));
        Assert.Equal(("+100", "+20"), (ui.goldNum.text, ui.fameNum.text));
        var won = ui.awardIds.Select(i => ui.aM.awardArray[i]).ToList();
        int wonCoins = won.Where(a => a.award == Award.Coin).Sum(a => a.para), wonRuby = won.Where(a => a.award == Award.Ruby).Sum(a => a.para);
        Assert.True(Harness.Until(() => account.Save.Ruby == ruby + wonRuby && account.Save.GoldCoin == coins + 100 + wonCoins, 5));

        ui.coverCanvas1.transform.Find("Home").GetComponent<Button>().onClick.Invoke();
        Assert.True(Harness.Until(() => UIRoot.Instance && SceneManager.GetActiveScene().name == "Main"));
        Assert.Equal(account.Save.GoldCoin, Static.Player.GoldCoin);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>Aims with the mouse in the right of the screen, raising it by the pixels given, and lets go.</summary>
    static void Fire(float up)
    {
        Input.mousePosition = new Vector3(1500, 500, 0);
        Input.SetMouseButton(0, true);
        Engine.Step(10);
        Input.mousePosition = new Vector3(1500, 500 + up, 0);
        Engine.Step(10);
        Input.SetMouseButton(0, false);
        Engine.Step(2);
        Harness.Until(() => false, 0.5);
    }
}

/// <summary>The rules of the UDP orders that every job rests on, and the lost-connection check.</summary>
public class MatchOrderTests
{
    static Order Indexed(int index) => new Order(new NullInt((int)Sorder.SyncInfo, true), null) { Index = new NullInt(index) };

    [Fact]
    public void OrdersAreAckedDedupedAndResentOnTheLocalClock()
    {
        var om = new OrderManager();
        var peer = new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 1);
        ACK ack;
        Assert.Single(om.ProcessOrders(peer, new List<Order> { Indexed(5) }, out ack));
        Assert.Empty(om.ProcessOrders(peer, new List<Order> { Indexed(5) }, out ack));
        Assert.Single(om.ProcessOrders(peer, new List<Order> { Indexed(3) }, out ack));
        Assert.Equal((5, 0b101), (ack.Current, ack.Last & 0b111));

        XTime.span = TimeSpan.FromHours(-1);
        try
        {
            for (int i = 0; i < 40; i++) om.SendOut(peer, new Order(new NullInt((int)Corder.SyncInfo), null));
            OrderManager.OrderGroup group = om.OrderDic[peer];
            group.LastSend = DateTime.Now.AddSeconds(-1);
            Assert.True(group.Resends(out List<Order> resent));
            Assert.Equal((32, 9), (resent.Count, resent[0].Index.Int));
            Assert.False(group.Resends(out resent));
            group.Absorb(new ACK { Current = 40, Last = -1 });
            group.LastSend = DateTime.Now.AddSeconds(-1);
            Assert.False(group.Resends(out resent));
        }
        finally { XTime.span = TimeSpan.Zero; }
    }

    /// <summary>The fight's lost-connection panel shows after 8 s without a time sync (where the switch allows it); its button goes back to "Login".</summary>
    [Fact]
    public void WithoutTimeSyncTheLostConnectionPanelShowsAndGoesBackToLogin()
    {
        using var server = new Server().Start();
        Harness.StartLogin(server);
        Harness.Load("Fight");
        LostConnectPanel panel = GameObject.Find("LostConnectPanel").GetComponent<LostConnectPanel>();
        Assert.False(panel.panel.enabled || panel.Backbtn.activeSelf);
        Client.InitSocket();
        try
        {
            Processer.LastTimeSync = DateTime.Now.AddSeconds(-5);
            (Static.Config.Abletolostnet, Static.Match.GameState) = (true, MatchState.Gaming);
            Static.Game.Start = XTime.Now.AddSeconds(-20);
            Loading.GameStart = DateTime.Now.AddSeconds(-20);
            Client.TimeSync();
            Engine.Step();
            Assert.False(panel.panel.enabled);
            Processer.LastTimeSync = DateTime.Now.AddSeconds(-9);
            Client.TimeSync();
            Engine.Step();
            Assert.True(panel.panel.enabled && panel.Backbtn.activeSelf);
            panel.Backbtn.GetComponent<Button>().onClick.Invoke();
            Engine.Step();
            Assert.Equal("Login", SceneManager.GetActiveScene().name);
        }
        finally
        {
            Static.Match.GameState = MatchState.Idle;
            Static.Game.Quit();
        }
    }
}


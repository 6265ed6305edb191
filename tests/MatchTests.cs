using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GameServer;
using Proto;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The online match against the match and battle server stand-in: matching, the battle handoff, loading, the fight view, the end.</summary>
public class MatchTests : IDisposable
{
    readonly Server server;
    readonly Account account;

    /// <summary>A logged-in player as the login and the lobby leave the game: its save, the region probes, the UDP socket.</summary>
    public MatchTests()
    {
        Harness.NewRun();
        foreach (var region in new[] { "华北1", "华南1", "华东1" })
        {
            PlayerPrefs.SetString("ServerInfo." + region, Server.Host);
            PlayerPrefs.SetString("GameInit." + region, Server.Host);
        }
        server = new Server().Start();
        account = server.State.AddAccount("tester", "pw", tutorial: false);
        account.Save.Name = "Tester";
        if (!Data.Inited) Data.InitData();
        var boot = new GameObject("Boot").AddComponent<Boot>();
        if (!AssetBundleManager.Instance.isLoadConfig) AssetBundleManager.Instance.LoadConfig(boot);
        if (!Multilingual.isFinish) Multilingual.LoadFromAssetBundle(boot);
        Assert.True(Engine.RunUntil(() => Multilingual.isFinish, 100));
        Static.Player.OnlyCode = "tester";
        Static.Player.ID = account.ID;
        Static.Server.User = new HttpBean.User { LastLoginServer = "Data01" };
        Static.Server.dataServers["Data01"] = new DataServerMessage.DataServer { IP = Server.Host };
        Static.Server.MatchAddress = Server.Host;
        Static.Match.GameState = MatchState.Idle;
        Static.Match.IsSingleTest = true;
        Static.Battle.RoomID = 0;
        Static.Game.inited = false;
        Static.Game.Init();
        Static.Server.NetStateManager.ReTestDuration = 50;
        Client.InitSocket();
    }

    class Boot : MonoBehaviour { }

    public void Dispose()
    {
        Static.Server.NetStateManager.Quit = true;
        Static.Game.Quit();
        server.Stop();
    }

    [Fact]
    public void MatchConfirmLoadAndFightToTheEnd()
    {
        Static.Match.StartMatch();
        Assert.True(Harness.Until(() => Static.Match.GameState == MatchState.Loading, 10));
        Room room = server.Match.Rooms.Single();
        Assert.Equal((room.ID, "Tester", "Stand-in"), (Static.Battle.RoomID, Static.Battle.templeft.Name, Static.Battle.tempright.Name));
        Assert.Equal((true, "Confirm"), (room.Confirmed, Static.Match.Confirmingstate));

        Harness.Load("Loading");
        Assert.True(Harness.Until(() => SceneManager.GetActiveScene().name == "Fight", 10));
        Assert.Equal(MatchState.Gaming, Static.Match.GameState);
        Engine.RunFor(2);
        FightManager fight = GameObject.Find("FightManager").GetComponent<FightManager>();
        Assert.Equal(new[] { Role.Sniper, Role.Revolver, Role.Bazooka }, fight.player.group.Select(h => h.role));
        Assert.True(Harness.Until(() => XTime.SpanList.Count > 0, 5), "no PingBack from the battle host");

        float y = fight.player.transform.position.y;
        Input.SetKey(KeyCode.Z, true);
        Assert.True(Harness.Until(() => fight.player.transform.position.y > y + 1, 5));
        Input.SetKey(KeyCode.Z, false);

        lock (server.Match) room.Sides[1].Hp = new[] { 20, 20, 20 };
        Fire(fight);
        Assert.True(Harness.Until(() => fight.enemy.hero.role == Role.Revolver, 5));
        Assert.Equal(5, Static.Battle.LeftInfo.Current.Bullet);
        Assert.Contains(fight.bulDic.Values, b => b != null && b.left);

        fight.fU.DialogBtnUp(2);
        Assert.True(Harness.Until(() => fight.fU.uIBox.GetComponentInChildren<DialogBubble>() != null, 5));

        SceneManager.RegisterScene("Award", Camera);
        Fire(fight);
        Fire(fight);
        Assert.True(Harness.Until(() => SceneManager.GetActiveScene().name == "Award", 10));
        Assert.Equal(0, room.Winner);
        Assert.Equal(new[] { SyncType.Move, SyncType.Aim, SyncType.Aimming, SyncType.Fire, SyncType.Emoji }, room.Syncs.Select(i => (SyncType)i.Type).Distinct());
        Assert.Empty(Engine.Exceptions);
    }

    static void Camera() => new GameObject("Main Camera").AddComponent<Camera>();

    /// <summary>Aims with the mouse in the right of the screen and lets go.</summary>
    static void Fire(FightManager fight)
    {
        Input.mousePosition = new Vector3(1500, 500, 0);
        Input.SetMouseButton(0, true);
        Engine.Step(10);
        Input.mousePosition = new Vector3(1500, 600, 0);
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

    [Fact]
    public void WithoutTimeSyncTheLostConnectionPanelShows()
    {
        Harness.NewRun();
        LostConnectPanel panel = GameObject.CreatePlaceholder("LostConnectPanel", typeof(LostConnectPanel)).GetComponent<LostConnectPanel>();
        panel.panel.enabled = false;
        Client.InitSocket();
        try
        {
            (Static.Config.Abletolostnet, Static.Match.GameState) = (true, MatchState.Gaming);
            Static.Game.Start = XTime.Now.AddSeconds(-20);
            Loading.GameStart = DateTime.Now.AddSeconds(-20);
            Processer.LastTimeSync = DateTime.Now.AddSeconds(-5);
            Client.TimeSync();
            Engine.Step();
            Assert.False(panel.panel.enabled);
            Processer.LastTimeSync = DateTime.Now.AddSeconds(-9);
            Client.TimeSync();
            Engine.Step();
            Assert.True(panel.panel.enabled && panel.Backbtn.activeSelf);
        }
        finally
        {
            Static.Match.GameState = MatchState.Idle;
            Static.Game.Quit();
        }
    }
}


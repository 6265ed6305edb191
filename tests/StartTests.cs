using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The start: "Login" as the program loads it, against the server stand-in, up to the login screen.</summary>
public class StartTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server().Start();

    public void Dispose() => server.Dispose();

    /// <summary>A fresh run of the start: the game's first-entry state, prefs pointing at the stand-in, then the given prefs.</summary>
    void NewStart(params (string key, string value)[] prefs)
    {
        Harness.NewRun();
        PlayerPrefs.SetString("Debug.ReportServer", GameServer.Server.Host);
        Application.dataPath = Assets();
        DataClient.DataClient.Close();
        Set(typeof(OnEnterGame), "isFirstEnterGame", true);
        foreach (Type t in new[] { typeof(AssetBundleManager), typeof(AssetBundleManifestManager), typeof(LuaManager) }) Set(t, "instance", null);
        foreach (string dict in new[] { "assetBundleRelationDict", "assetCache" })
            ((System.Collections.IDictionary)typeof(AssetBundleRelationManager).GetField(dict, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        Set(typeof(StartPanel), "_Instance", null);
        Set(typeof(DontDestroyCanvas), "isDontDestroy", false);
        Set(typeof(DontDestroyCanvas), "Timer", 0f);
        Set(typeof(TipPanel), "isDontDestroy", false);
        Set(typeof(UIManagerCore), "Execute", new ConcurrentQueue<object>());
        ServerPanel.PutServers(null, null);
        DataClient.DataClient.IsConnection = false;
        DataClient.DataClient.MessageQueue = new ConcurrentQueue<byte[]>();
        Static.Login.InitEnd = false;
        Static.Server.User = null;
        Static.Server.DataServers = null;
        Static.Server.LastLoginServer = null;
        Static.Server.dataServers.Clear();
        Static.Player.Name = null;
        Static.Player.Own = null;
        PlayerPrefs.SetString("Server.Login", server.LoginUrl);
        PlayerPrefs.SetString("Server.MatchAddress", GameServer.Server.Host);
        PlayerPrefs.SetString("OnEnterGame.resourcesServerIp", server.LoginUrl);
        foreach (var (key, value) in prefs) PlayerPrefs.SetString(key, value);
        Harness.Load("Login");
    }

    /// <summary>The repo's Assets folder, wherever the build's output lies.</summary>
    static string Assets([System.Runtime.CompilerServices.CallerFilePath] string source = "") =>
        System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(source), "..", "Assets"));

    static void Set(Type type, string field, object value) =>
        type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).SetValue(null, value);

    /// <summary>Steps frames, giving the game's worker threads real time, until done or the time is up.</summary>
    static bool Until(Func<bool> done, double seconds = 10)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.Elapsed.TotalSeconds < seconds)
        {
            Engine.Step();
            Thread.Sleep(2);
        }
        return done();
    }

    /// <summary>The login screen, once OnEnterGame has built it.</summary>
    static StartPanel Screen() => (StartPanel)typeof(StartPanel).GetField("_Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void FirstRunShowsTheAgreementWhichLeadsToTheMainPanelOrQuits(bool agree)
    {
        NewStart();
        Assert.True(Until(() => Screen() != null && Screen().Agreement != null));
        StartPanel start = Screen();
        Assert.Equal(new[] { "MainPanel", "Agreement", "ServerChange", "RegisterPanel" },
            start.transform.Cast<Transform>().Where(t => t.name.StartsWith("UI_Login_")).Select(t => t.name.Split('_')[2].Replace("(Clone)", "")));
        Assert.Equal("Data01", start.Server.transform.Find("Ground/ContentGround/Scroll View/Viewport/Content/Panel/ServerItem0").GetComponent<ServerItem>().ServerID);
        Assert.True(start.Agreement.gameObject.activeSelf);
        Assert.False(start.Main.gameObject.activeSelf);

        start.Agreement.transform.Find(agree ? "Btn_Agree" : "Btn_Refuse").GetComponent<Button>().onClick.Invoke();
        Engine.Step();

        Assert.Equal(agree ? "agreed" : "", PlayerPrefs.GetString("datacollect"));
        Assert.Equal(agree, start.Main.gameObject.activeSelf);
        Assert.Equal(!agree, Engine.QuitRequested);
        if (agree) Assert.Equal("账号登录", start.Main.transform.Find("Buttons/Account").GetComponentInChildren<Text>().text);
        Assert.Empty(Engine.Exceptions);
    }

    [Theory]
    [InlineData("password01")]
    [InlineData("wrong-password")]
    public void LastLoginLogsInAndLoadsThePlayersSave(string password)
    {
        server.State.AddAccount("player01", "password01").Save.Name = "Ace";
        NewStart(("datacollect", "agreed"), ("AllAccount", "{\"data\":{\"player01\":\"password01\"}}"),
            ("LastLogin", "player01#" + password + "#" + server.DataServerName));

        Assert.True(Until(() => Screen() != null && Screen().Main != null && Screen().Main.gameObject.activeSelf));
        bool right = password == "password01";
        if (right) Assert.True(Until(() => Static.Player.Name != null));
        Engine.Step(5);

        List<GameServer.Session> sessions = server.Sessions;
        Assert.Equal(right, sessions.Count == 1 && sessions[0].Account?.Name == "player01");
        Assert.Equal(right ? "Ace" : null, Static.Player.Name);
        Assert.Equal(right, Static.Player.Own != null && Static.Player.Own.ContainsKey("Revolver"));
        Assert.Equal(right, Screen().IfRegistered);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void WithoutTheServerListTheLoginScreenWaits()
    {
        server.Stop();
        NewStart(("datacollect", "agreed"), ("LastLogin", "player01#password01#Data01"));

        Assert.False(Until(() => Screen() != null, 1));
        Assert.True(GameObject.Find("OnEnterGame").activeSelf);
        Assert.Null(Static.Server.DataServers);
        Assert.Empty(Engine.Exceptions);
    }
}

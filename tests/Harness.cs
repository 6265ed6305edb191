using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>Starts each test on a fresh engine, as the start does: own folders, the scene table.</summary>
static class Harness
{
    public static void NewRun()
    {
        Engine.Reset();
        string run = Path.Combine(TestSetup.Root, Guid.NewGuid().ToString("N"));
        Application.persistentDataPath = Path.Combine(run, "persistent");
        Application.temporaryCachePath = Path.Combine(run, "cache");
        PlayerPrefs.SetString("Debug.ReportServer", "127.0.0.1");
        Scenes.Register();
    }

    /// <summary>Loads a scene from the start's table and runs its first frame.</summary>
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Step();
    }

    /// <summary>A fresh run of the start against the server stand-in: the game's first-entry state, prefs pointing at it, then the given prefs; loads "Login".</summary>
    public static void StartLogin(GameServer.Server server, params (string key, string value)[] prefs) => StartScene(server, "Login", prefs);

    /// <summary>As StartLogin, loading the given start scene ("Logo" for the older login flow).</summary>
    public static void StartScene(GameServer.Server server, string scene, params (string key, string value)[] prefs)
    {
        NewRun();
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
        Set(typeof(DontDestroyCanvas), "LineTimer", 0f);
        Set(typeof(TipPanel), "isDontDestroy", false);
        Set(typeof(UIManagerCore), "Execute", new ConcurrentQueue<object>());
        ServerPanel.PutServers(null, null);
        ServerPanel.inited = false;
        LoginManager.isLogoEnding = false;
        Set(typeof(LoginNS.Prefab), "Inited", false);
        DataClient.DataClient.IsConnection = DataClient.DataClient.TryReconnection = false;
        DataClient.DataClient.TryReconnectionNum = 0;
        DataClient.DataClient.MessageQueue = new ConcurrentQueue<byte[]>();
        Static.Login.InitEnd = false;
        Static.Server.User = null;
        Static.Server.DataServers = null;
        Static.Server.LastLoginServer = null;
        Static.Server.dataServers.Clear();
        Static.Player.Name = null;
        Static.Player.Own = null;
        (Static.Match.GameState, Static.Match.IsSingleTest, Static.Battle.templeft) = (MatchState.Idle, true, null);
        PlayerPrefs.SetString("Server.Login", server.LoginUrl);
        PlayerPrefs.SetString("Server.MatchAddress", GameServer.Server.Host);
        PlayerPrefs.SetString("OnEnterGame.resourcesServerIp", server.LoginUrl);
        foreach (string region in new[] { "华北1", "华南1", "华东1" })
        {
            PlayerPrefs.SetString("GameInit." + region, GameServer.Server.Host);
            PlayerPrefs.SetString("ServerInfo." + region, GameServer.Server.Host);
        }
        foreach (var (key, value) in prefs) PlayerPrefs.SetString(key, value);
        Load(scene);
    }

    /// <summary>The repo's Assets folder, wherever the build's output lies.</summary>
    static string Assets([System.Runtime.CompilerServices.CallerFilePath] string source = "") =>
        Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", "Assets"));

    public static void Set(Type type, string field, object value) =>
        type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).SetValue(null, value);

    /// <summary>Steps frames, giving the game's worker threads real time, until done or the time is up.</summary>
    public static bool Until(Func<bool> done, double seconds = 10)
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
    public static StartPanel Screen() => (StartPanel)typeof(StartPanel).GetField("_Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
}

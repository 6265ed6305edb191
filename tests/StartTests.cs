/*
 * Loads the "Login" scene against a local GameServer.Server that each test starts and disposes,
 * seeding PlayerPrefs first. The tests cover the first-run agreement, logging in from a remembered
 * login, and the screen waiting when the server list is out of reach. NewStart, Until and Screen
 * forward to Harness.
 */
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
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own server.
    /// </summary>
    readonly GameServer.Server server = new GameServer.Server().Start();

    public void Dispose() => server.Dispose();

    /// <summary>
    /// The key-value pairs are written to PlayerPrefs before the scene starts; with none, the run
    /// looks like a first run.
    /// </summary>
    void NewStart(params (string key, string value)[] prefs) => Harness.StartLogin(server, prefs);

    static bool Until(Func<bool> done, double seconds = 10) => Harness.Until(done, seconds);

    static StartPanel Screen() => Harness.Screen();

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void FirstRunShowsTheAgreementWhichLeadsToTheMainPanelOrQuits(bool agree)
    {
        NewStart();
        Assert.True(Until(() => Screen() != null && Screen().Agreement != null));
        StartPanel start = Screen();
        // The login panels must be created in this order; the third '_' segment of each name,
        // minus "(Clone)", names the panel.
        Assert.Equal(new[] { "MainPanel", "Agreement", "ServerChange", "RegisterPanel" },
            start.transform.Cast<Transform>().Where(t => t.name.StartsWith("UI_Login_")).Select(t => t.name.Split('_')[2].Replace("(Clone)", "")));
        Assert.Equal("Data01", start.Server.transform.Find("Ground/ContentGround/Scroll View/Viewport/Content/Panel/ServerItem0").GetComponent<ServerItem>().ServerID);
        Assert.True(start.Agreement.gameObject.activeSelf);
        Assert.False(start.Main.gameObject.activeSelf);

        start.Agreement.transform.Find(agree ? "Btn_Agree" : "Btn_Refuse").GetComponent<Button>().onClick.Invoke();
        // One frame lets the button's effects take hold before they are checked.
        Engine.Step();

        // Refusing stores an empty string, so the agreement shows again on the next start.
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
        // LastLogin joins the user, password and server name with '#'.
        NewStart(("datacollect", "agreed"), ("AllAccount", "{\"data\":{\"player01\":\"password01\"}}"),
            ("LastLogin", "player01#" + password + "#" + server.DataServerName));

        Assert.True(Until(() => Screen() != null && Screen().Main != null && Screen().Main.gameObject.activeSelf));
        bool right = password == "password01";
        // Only a right password fills the save, so the test waits for the Name only then.
        if (right) Assert.True(Until(() => Static.Player.Name != null));
        // Five more frames let late replies settle before the checks.
        Engine.Step(5);

        List<GameServer.Session> sessions = server.Sessions;
        // A session bound to the account exists only after a successful login.
        Assert.Equal(right, sessions.Count == 1 && sessions[0].Account?.Name == "player01");
        Assert.Equal(right ? "Ace" : null, Static.Player.Name);
        Assert.Equal(right, Static.Player.Own != null && Static.Player.Own.ContainsKey("Revolver"));
        Assert.Equal(right, Screen().IfRegistered);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void WithoutTheServerListTheLoginScreenWaits()
    {
        // Stopping before the start leaves the server list out of reach.
        server.Stop();
        NewStart(("datacollect", "agreed"), ("LastLogin", "player01#password01#Data01"));

        // Until gives up after 1 s and returns false, since the login screen never appears.
        Assert.False(Until(() => Screen() != null, 1));
        Assert.True(GameObject.Find("OnEnterGame").activeSelf);
        // DataServers stays null because the list never arrived.
        Assert.Null(Static.Server.DataServers);
        Assert.Empty(Engine.Exceptions);
    }
}

/*
 * Drives the game's login screens from end to end against a GameServer.Server that is started
 * fresh for each test and disposed after it. Tests click buttons and type into fields found by
 * transform path, then use Until to wait for the UI, PlayerPrefs and the server's sessions and
 * state to agree. ToMainPanel seeds PlayerPrefs before StartLogin, so a test starts either at the
 * main panel or already logged in from a LastLogin entry. LoggedIn is the shared check that a
 * login reached the client, the server and the prefs. Server collections that other threads fill
 * are read under the same locks the helpers take.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DataServerMessage;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Harness;

/// <summary>The login, account and data-server session jobs, from "Login" against the server stand-in.</summary>
public class LoginTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new LoginTests instance for every test, so each test gets its own started
    /// server, which Dispose stops.
    /// </summary>
    readonly GameServer.Server server = new GameServer.Server().Start();
    /// <summary>
    /// Used as an account name and as the key of the server's Codes and Phones dictionaries, so
    /// sign-up, reset and binding can all look up the texted code.
    /// </summary>
    const string Phone = "13812345678";

    public void Dispose() => server.Dispose();

    /// <summary>
    /// A wrong path makes Find return null, so the test fails with a NullReferenceException rather
    /// than an assertion. onClick.Invoke calls the listeners directly, whether or not the button is
    /// interactable.
    /// </summary>
    static void Click(Component root, string path) => root.transform.Find(path).GetComponent<Button>().onClick.Invoke();
    /// <summary>
    /// Setting InputField.text raises onValueChanged, so the form's own checks run as if the player
    /// had typed. The Rekey state checks below depend on this.
    /// </summary>
    static void Type(Component root, string path, string text) => root.transform.Find(path).GetComponent<InputField>().text = text;
    static string Label(Component root, string path) => root.transform.Find(path).GetComponent<Text>().text;
    /// <summary>
    /// TipPanel keeps its root in a private static field named "transform", so reflection reads it
    /// with a null target.
    /// </summary>
    static Transform Tips() => (Transform)typeof(TipPanel).GetField("transform", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    static string Tip() => Label(Tips(), "TipItem/Text");
    /// <summary>
    /// GetComponentsInChildren() already skips inactive objects, and the activeSelf filter also
    /// drops items that were hidden directly. Order follows the hierarchy, so index 0 is the first
    /// server listed.
    /// </summary>
    static string[] Shown(ServerPanel panel) => panel.GetComponentsInChildren<ServerItem>().Where(i => i.gameObject.activeSelf).Select(i => i.ServerID).ToArray();
    /// <summary>
    /// Parses the "AllAccount" pref, a JSON map of account to password under "data", which is the
    /// shape ToMainPanel writes.
    /// </summary>
    static StartPanel.AllAccount Remembered() => Json.Get<StartPanel.AllAccount>(PlayerPrefs.GetString("AllAccount"));
    /// <summary>
    /// Received is filled on the server's threads, so it is read under its own lock.
    /// </summary>
    bool Got(GameServer.Session s, RequestCode code) { lock (s.Received) return s.Received.Contains(code); }
    /// <summary>
    /// Returns null until the server has issued a code for that phone. Until(() =&gt; Code(Phone)
    /// != null) therefore waits for the code request to be handled.
    /// </summary>
    string Code(string phone) { lock (server.State) return server.Login.Codes.TryGetValue(phone, out var c) ? c : null; }

    /// <summary>The login screen up to its main panel; with a name, up to that account's save, logged in by itself from LastLogin.</summary>
    void ToMainPanel(string account = null, string allAccount = "")
    {
        // These prefs are written before the scene starts. AllAccount is the caller's JSON, or
        // empty when none is given.
        var prefs = new List<(string, string)> { ("datacollect", "agreed"), ("AllAccount", allAccount) };
        if (account != null)
        {
            // The account must already exist in server.State, because Find's result is
            // dereferenced directly.
            string password = server.State.Find(account).Password;
            // For "player01"/"password01" this gives {"data":{"player01":"password01"}}. Names are
            // pasted in without escaping, so test accounts must not contain quotes.
            prefs[1] = ("AllAccount", "{\"data\":{\"" + account + "\":\"" + password + "\"}}");
            // The format is account#password#server, for example "player01#password01#Data01", the
            // same string asserted after a login.
            prefs.Add(("LastLogin", account + "#" + password + "#" + server.DataServerName));
        }
        StartLogin(server, prefs.ToArray());
        if (account == null)
        {
            Assert.True(Until(() => Screen()?.Main != null && Screen().Main.gameObject.activeSelf));
            // Until only proves the panel is active, so two more frames pass before the caller
            // clicks.
            Engine.Step(2); // the screen's first frames, before any click
            return;
        }
        // Up to the login reply's own handling, which writes LastLogin again.
        Assert.True(Until(() => Screen() != null));
        // Without this reset, the seeded LastLogin would satisfy the next wait at once, before the
        // reply is handled.
        PlayerPrefs.SetString("LastLogin", "");
        // A non-null Player.Name marks a loaded save. It is "" for a save that has no name yet, so
        // that case also ends the wait.
        Assert.True(Until(() => Static.Player.Name != null && PlayerPrefs.GetString("LastLogin") != ""));
    }

    void LoggedIn(string account, string name)
    {
        // The three conditions come from different parts of the flow and are waited for together.
        // The "#" stops an account such as "player0" from matching "player01#…".
        Assert.True(Until(() => Static.Player.Name == name && server.Sessions.Any(s => s.Account?.Name == account) && PlayerPrefs.GetString("LastLogin").StartsWith(account + "#")));
        Assert.Equal(server.DataServerName, Static.Server.User.LastLoginServer);
        Assert.True(Screen().IfRegistered);
    }

    // ---- Account login and its result codes

    [Fact]
    public void AccountLoginThenAServerFromTheListLoadsTheSave()
    {
        // Giving the save a name lets the login finish at the main panel instead of the naming
        // panel.
        server.State.AddAccount("player01", "password01").Save.Name = "Ace";
        ToMainPanel();
        Click(Screen().Main, "Buttons/Account");
        LoginGround login = Screen().Register.Loginground;
        Type(login, "Content/ID/InputField", "player01");
        Type(login, "Content/Key/InputField", "password01");
        Click(login, "Content/Btn_Login");

        Assert.True(Until(() => Screen().Server.gameObject.activeSelf));
        Assert.Equal(new[] { "Data01" }, Shown(Screen().Server));
        // Logging in to the account alone opens no data-server link; the link only comes when a
        // server is picked.
        Assert.Empty(server.Sessions);
        Screen().Server.GetComponentsInChildren<ServerItem>()[0].GetComponent<Button>().onClick.Invoke();

        LoggedIn("player01", "Ace");
        Assert.True(Screen().Main.gameObject.activeSelf);
        Assert.Equal("player01#password01#Data01", PlayerPrefs.GetString("LastLogin"));
        // The daily log file lands in the account's folder once logged in.
        Debug.IsLogSave = true;
        Debug.Log("logged in");
        Debug.IsLogSave = false;
        // The expected path is persistentDataPath/Log/player01/ followed by today's date as
        // yyyy_MM_dd.txt.
        Assert.True(System.IO.File.Exists(System.IO.Path.Combine(Application.persistentDataPath, "Log", "player01", DateTime.Now.ToString("yyyy_MM_dd") + ".txt")));
        Assert.Empty(Engine.Exceptions);
    }

    [Theory]
    [InlineData("nobody01", "password01", "账号不存在")]
    [InlineData("player01", "password02", "密码错误")]
    [InlineData("locked01", "password01", "账号已被封停")]
    [InlineData("online01", "password01", "账号已在线")]
    [InlineData("", "password01", "请输入账号")]
    public void LoginRefusalsReachThePlayerAsTips(string account, string password, string tip)
    {
        // "nobody01" is deliberately never added, so its case gets the missing-account reply.
        foreach (string name in new[] { "player01", "locked01", "online01" }) server.State.AddAccount(name, "password01");
        server.State.Find("locked01").Locked = true;
        server.State.Find("online01").Online = true;
        ToMainPanel();
        Click(Screen().Main, "Buttons/Account");
        LoginGround login = Screen().Register.Loginground;
        Type(login, "Content/ID/InputField", account);
        Type(login, "Content/Key/InputField", password);
        Click(login, "Content/Btn_Login");

        // An empty account is refused on the form itself and shows in its Warnning label. Every
        // other case goes to the server and comes back as a TipPanel tip.
        bool local = account == "";
        Assert.True(Until(() => (local ? Label(login, "Warnning/Text") : Tip()) == tip));
        // This proves that only the server-side refusals sent a LOGIN request.
        lock (server.Login.Received) Assert.Equal(!local, server.Login.Received.Contains("LOGIN"));
        // No refusal may leave a user set or a data-server session open.
        Assert.Null(Static.Server.User);
        Assert.Empty(server.Sessions);
        Assert.Empty(Engine.Exceptions);
    }

    // ---- Server list and server choice

    [Fact]
    public void RefreshedServerListSplitsRecommendedFromAllAndSwitchesServer()
    {
        server.State.AddAccount("player01", "password01").Save.Name = "Ace";
        ToMainPanel("player01");
        // The single session from the automatic login is kept, so that its closing can be checked
        // after the switch.
        var link = server.Sessions.Single();
        lock (server.State)
        {
            // Both extra servers point at the same data port, so switching reconnects to this same
            // server. They are added under the State lock because the server's threads read these
            // lists.
            server.Login.MoreServers["Data02"] = new DataServer { Name = "Data02", IP = GameServer.Server.Host, Port = server.DataPort, State = NowState.Hot };
            // Match01 is flagged IsPush and never shows up in the lists checked below.
            server.Login.MoreServers["Match01"] = new DataServer { Name = "Match01", IP = GameServer.Server.Host, Port = server.DataPort, IsPush = true };
        }
        Click(Screen().Main, "Btn_Server");
        ServerPanel panel = Screen().Server;
        Assert.Equal(new[] { "Data01" }, Shown(panel));
        Click(panel, "Ground/Btn_Refresh");

        // Waiting for the Cover to hide as well as for Data02 to arrive ensures the refresh has
        // finished before the list is read.
        Assert.True(Until(() => Static.Server.dataServers.ContainsKey("Data02") && !panel.transform.Find("Cover").gameObject.activeSelf));
        // After the refresh the first list still shows only Data01. The ServersListBtn tab below
        // switches to the list of all servers, which adds Data02.
        Assert.Equal(new[] { "Data01" }, Shown(panel));
        panel.transform.Find("Ground/ListBtnsScrollView/Viewport/Content").GetComponentsInChildren<ServersList>()
            .Single(l => l.name.Contains("ServersListBtn")).GetComponent<Button>().onClick.Invoke();
        Assert.Equal(new[] { "Data01", "Data02" }, Shown(panel));
        // Index 1 is Data02, following the order asserted just above.
        panel.GetComponentsInChildren<ServerItem>()[1].GetComponent<Button>().onClick.Invoke();

        Assert.True(Until(() => Static.Server.User.LastLoginServer == "Data02" && Static.Player.Name == "Ace" && PlayerPrefs.GetString("LastLogin").EndsWith("Data02")));
        // The old session must be closed, and exactly one new session must be logged in to the
        // same account.
        Assert.True(Until(() => !server.Sessions.Contains(link) && server.Sessions.Single().Account?.Name == "player01"));
        Assert.Equal("player01#password01#Data02", PlayerPrefs.GetString("LastLogin"));
        Assert.Empty(Engine.Exceptions);
    }

    // ---- Sign-ups, forgotten password, binding, used accounts

    [Fact]
    public void GuestSignUpShowsTheNewAccountThenLogsInAndAsksForAName()
    {
        ToMainPanel();
        Click(Screen().Main, "Buttons/Visitor");
        VisitorPanel visitor = Screen().Register.Visitorground;
        // The label fills in once the server has created the guest. Its text is then used to look
        // the account up in server.State.
        Assert.True(Until(() => visitor.gameObject.activeSelf && Label(visitor, "Account/Text") != ""));
        GameServer.Account guest = server.State.Find(Label(visitor, "Account/Text"));
        Assert.Equal(guest.Password, Label(visitor, "Password/Text"));
        // The guest's credentials are remembered locally before any login to a data server.
        Assert.Equal(guest.Password, Remembered().data[guest.Name]);

        Click(visitor, "Btn_Sure");
        // This is asserted without waiting, because Btn_Sure opens the server panel in the same
        // call.
        Assert.Equal(new[] { "Data01" }, Shown(Screen().Server));
        Screen().Server.GetComponentsInChildren<ServerItem>()[0].GetComponent<Button>().onClick.Invoke();

        // A new guest's save has no name, so the naming panel opens and the player's name is "".
        Assert.True(Until(() => server.Sessions.Any(s => s.Account == guest) && Screen().Server.Nameground.gameObject.activeSelf));
        Assert.Equal("", Static.Player.Name);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void PhoneSignUpTakesOnlyTheTextedCode()
    {
        ToMainPanel();
        Click(Screen().Main, "Buttons/Phone");
        RegisterGround form = Screen().Register.Registerground;
        // One frame runs after the form opens and before its fields are set.
        Engine.Step();
        Type(form, "Content/ID/InputField", Phone);
        Type(form, "Content/Key/InputField", "password01");
        Type(form, "Content/Rekey/InputField", "password01");
        // A password changed after its repeat matched marks the repeat wrong again.
        Type(form, "Content/Key/InputField", "password02");
        Assert.True(form.transform.Find("Content/Rekey/State/False").gameObject.activeSelf);
        Type(form, "Content/Key/InputField", "password01");
        Click(form, "Content/Btn_Get");
        // The wait ends only when the server holds a code and the form's Warnning shows.
        Assert.True(Until(() => Code(Phone) != null && form.transform.Find("Warnning").gameObject.activeSelf));
        // Editing the form while the code's cooldown runs keeps the code button locked.
        Type(form, "Content/Key/InputField", "password02");
        Type(form, "Content/Key/InputField", "password01");
        Assert.False(form.Btn_Get.interactable);

        // This always picks a wrong code: "111111" if the real code is "000000", and "000000"
        // otherwise.
        Type(form, "Content/Code/InputField", Code(Phone) == "000000" ? "111111" : "000000");
        Click(form, "Content/Btn_Register");
        Assert.True(Until(() => Label(form, "Tips/Text") == "验证码错误"));
        Type(form, "Content/Code/InputField", Code(Phone));
        Click(form, "Content/Btn_Register");

        Assert.True(Until(() => Screen().Server.gameObject.activeSelf));
        // The new server account is named by the phone number and keeps the password typed on the
        // form.
        Assert.Equal("password01", server.State.Find(Phone).Password);
        Assert.Equal("password01", Remembered().data[Phone]);
        Assert.Equal(Phone, Static.Server.User.Account);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ForgottenPasswordIsResetWithTheTextedCode()
    {
        server.State.AddAccount(Phone, "password01");
        // Phones maps a phone to the account it is bound to. Here the phone's own account is
        // bound, which the reset needs.
        server.Login.Phones[Phone] = Phone;
        // The remembered password starts as password01, so the wait below sees it change to
        // password02.
        ToMainPanel(allAccount: "{\"data\":{\"" + Phone + "\":\"password01\"}}");
        Click(Screen().Main, "Buttons/Account");
        Click(Screen().Register.Loginground, "Content/Btn_PassLost");
        ChangeKeyGround form = Screen().Register.CKground;
        Engine.Step();
        Type(form, "Content/ID/InputField", Phone);
        Type(form, "Content/Key/InputField", "password02");
        Type(form, "Content/Rekey/InputField", "password02");
        Type(form, "Content/Key/InputField", "password03");
        Assert.True(form.transform.Find("Content/Rekey/State/False").gameObject.activeSelf);
        Type(form, "Content/Key/InputField", "password02");
        Click(form, "Content/Btn_Get");
        Assert.True(Until(() => Code(Phone) != null));
        // Edits made while the cooldown runs must leave Btn_Get locked, as in the sign-up test.
        Type(form, "Content/Key/InputField", "password03");
        Type(form, "Content/Key/InputField", "password02");
        Assert.False(form.Btn_Get.interactable);
        Type(form, "Content/Code/InputField", Code(Phone));
        Click(form, "Content/Btn_Register");

        Assert.True(Until(() => Remembered().data[Phone] == "password02"));
        Assert.Equal("password02", server.State.Find(Phone).Password);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void BindingAPhoneNeedsTheCodeTextedToIt()
    {
        server.State.AddAccount("player01", "password01").Save.Name = "Ace";
        ToMainPanel("player01");
        var codes = new List<HttpBean.BindResponseCode>();
        // Clears the static bindCodeEvent so that handlers added by earlier tests don't fire. The
        // one added next collects the replies under a lock, because they can arrive on another
        // thread.
        Set(typeof(LoginNS.Http), "bindCodeEvent", null);
        LoginNS.Http.AddBindCodeEvent(c => { lock (codes) codes.Add(c); });
        LoginNS.Http.GetShortMessage(Phone);
        Assert.True(Until(() => Code(Phone) != null));

        // The wrong code goes first. The assertion below expects CheckCodeError followed by
        // BindSuccess, in that order.
        LoginNS.Http.BindAccount(Phone, Code(Phone) == "000000" ? "111111" : "000000");
        Assert.True(Until(() => { lock (codes) return codes.Count == 1; }));
        LoginNS.Http.BindAccount(Phone, Code(Phone));
        Assert.True(Until(() => { lock (codes) return codes.Count == 2; }));

        Assert.Equal(new[] { HttpBean.BindResponseCode.CheckCodeError, HttpBean.BindResponseCode.BindSuccess }, codes);
        // After the successful bind, the phone maps to the logged-in account.
        Assert.Equal("player01", server.Login.Phones[Phone]);
    }

    [Fact]
    public void UsedAccountsFillTheLoginFieldsAndCanBeForgotten()
    {
        ToMainPanel(allAccount: "{\"data\":{\"player01\":\"password01\",\"player02\":\"password02\"}}");
        Click(Screen().Main, "Buttons/Account");
        LoginGround login = Screen().Register.Loginground;
        UsedIDItem[] used = login.GetComponentsInChildren<UsedIDItem>();
        // The items list player02 before player01, the reverse of their order in the JSON.
        Assert.Equal(new[] { "player02", "player01" }, used.Select(u => u.IDtext.text));

        // Picking player01 fills its remembered password into the Key field.
        used[1].GetComponent<Button>().onClick.Invoke();
        Assert.Equal("password01", login.transform.Find("Content/Key/InputField").GetComponent<InputField>().text);
        // Deleting asks for confirmation through the TipPanel. Engine.Step lets the panel show
        // before its confirm button is clicked and then lets the removal apply.
        Click(used[0], "Btn_Delete");
        Engine.Step();
        Click(Tips(), "TipPanel/TipPanel/btn-confirm");
        Engine.Step();

        Assert.Equal(new[] { "player01" }, Remembered().data.Keys);
        Assert.Single(login.GetComponentsInChildren<UsedIDItem>());
        Assert.Empty(Engine.Exceptions);
    }

    // ---- Nickname and enter game

    [Theory]
    [InlineData(true, "Novice")]
    [InlineData(false, "Main")]
    public void ANamedPlayerEntersTheTutorialOrTheLobby(bool tutorial, string scene)
    {
        // The third argument sets the tutorial flag that decides the scene. The save has no name,
        // so the naming panel opens first.
        var account = server.State.AddAccount("player01", "password01", tutorial);
        ToMainPanel("player01");
        NameGround naming = Screen().Server.Nameground;
        Assert.True(Until(() => naming.gameObject.activeSelf));
        // A name made only of spaces must be refused with a tip.
        Type(naming, "InputField", "  ");
        Click(naming, "Btn_Confirm");
        Assert.True(Until(() => Tip() == "昵称不合法"));
        Type(naming, "InputField", "Ace");
        Click(naming, "Btn_Confirm");
        Assert.True(Until(() => Static.Player.Name == "Ace" && Screen().Main.gameObject.activeSelf));
        Assert.Equal("Ace", account.Save.Name);

        Click(Screen().Main, "Btn_Enter");
        Assert.True(Until(() => SceneManager.GetActiveScene().name == scene));
        // The fight-server table is keyed by host, and entering the game must have added this
        // host.
        Assert.Contains(GameServer.Server.Host, Static.Server.Fight.Keys);
        Assert.Equal("player01", PlayerPrefs.GetString("LastAccount"));
    }

    // ---- Data-server session upkeep

    [Fact]
    public void SwitchingAccountClosesTheOldLinkCleanlyAndLogsInOnTheChosenServer()
    {
        server.State.AddAccount("player01", "password01").Save.Name = "Ace";
        server.State.AddAccount("player02", "password02").Save.Name = "Bo";
        ToMainPanel("player01");
        // Btn_ChangeID drops the current login, then the second account logs in through the
        // account form.
        Click(Screen().Main, "Btn_ChangeID");
        Click(Screen().Main, "Buttons/Account");
        LoginGround login = Screen().Register.Loginground;
        Type(login, "Content/ID/InputField", "player02");
        Type(login, "Content/Key/InputField", "password02");
        Click(login, "Content/Btn_Login");

        Assert.True(Until(() => Screen().Server.gameObject.activeSelf));
        // Ten frames let the old link finish closing, so any exception it throws shows up before a
        // server is picked.
        Engine.Step(10);
        Assert.Empty(Engine.Exceptions);
        Screen().Server.GetComponentsInChildren<ServerItem>()[0].GetComponent<Button>().onClick.Invoke();
        LoggedIn("player02", "Bo");
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void HeartBeatIsEchoedTheLineCheckedAndASilentOrDroppedLinkReconnected()
    {
        var account = server.State.AddAccount("player01", "password01");
        account.Save.Name = "Ace";
        // A 100 ms heartbeat makes the server send one quickly. Got(link, HeartBeat) then shows
        // that the client echoed it.
        server.Data.HeartBeatEvery = TimeSpan.FromMilliseconds(100);
        ToMainPanel("player01");
        var link = server.Sessions.Single();
        Assert.True(Until(() => Got(link, RequestCode.HeartBeat)));
        server.Data.HeartBeatEvery = System.Threading.Timeout.InfiniteTimeSpan; // the server goes silent
        // After 6.1 s of silence the client has sent a LineCheck but not yet a Reconnection.
        Engine.RunFor(6.1f);
        Assert.True(Until(() => Got(link, RequestCode.LineCheck)));
        Assert.False(Got(link, RequestCode.Reconnection));

        // After 50 more seconds the original session is still the only one.
        Engine.RunFor(50);
        Assert.Same(link, server.Sessions.Single());
        // Twelve more seconds, 68.1 s of silence in all, bring a Reconnection on a new session for
        // the same account.
        Engine.RunFor(12);
        Assert.True(Until(() => server.Sessions.Any(s => s != link && Got(s, RequestCode.Reconnection) && s.Account == account)));

        link = server.Sessions.Single(s => s.Account == account);
        Engine.Step(5);
        // Dropping the link forces a second reconnect. This is checked the same way, against the
        // session that replaced it.
        server.Data.Drop();
        Assert.True(Until(() => server.Sessions.Any(s => s != link && Got(s, RequestCode.Reconnection) && s.Account == account)));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void WithTheServerGoneItGivesUpAfterFiveTriesAndQuits()
    {
        server.State.AddAccount("player01", "password01").Save.Name = "Ace";
        ToMainPanel("player01");
        server.Stop();
        // Until gets a longer limit of 20 here, so all five reconnect attempts can fail.
        Assert.True(Until(() => DataClient.DataClient.TryReconnection, 20));
        Assert.Equal(5, DataClient.DataClient.TryReconnectionNum);
        Engine.Step(2);
        Assert.Equal("与服务器断开连接，15秒后退出游戏", Label(Tips(), "TipPanel2/TipPanel/Text"));

        // The tip promises an exit after 15 s. No quit at 14 s and a quit by 15.5 s brackets that
        // delay.
        Engine.RunFor(14);
        Assert.False(Engine.QuitRequested);
        Engine.RunFor(1.5f);
        Assert.True(Engine.QuitRequested);
        Assert.Empty(Engine.Exceptions);
    }

    // ---- The older login flow

    /// <summary>Runs the older flow's start scene up to the end of its logos, with the upload server answering on 8080 (UploadData.Server + "80").</summary>
    GameServer.UploadService StartLegacy()
    {
        // The upload service must be stopped by the caller, and each test using this helper does
        // so in its finally block.
        var upload = new GameServer.UploadService().Start(8080);
        StartScene(server, "Logo");
        // Both flags must hold, so the scene's start-up has finished along with the logos.
        Assert.True(Until(() => LoginManager.isLogoEnding && Static.Login.InitEnd));
        return upload;
    }

    [Fact]
    public void OlderFlowFindsTheServerSignsUpChoosesADataServerAndStarts()
    {
        var upload = StartLegacy();
        try
        {
            LoginManager start = GameObject.Find("LoginManager").GetComponent<LoginManager>();
            // NoServer turns false once the start scene has reached the login server.
            Assert.True(Until(() => !start.WFS.NoServer));
            LoginNS.AccountPanel panel = LoginNS.MainLogin.AccountPanel;
            Click(panel, "Panel/LeftBtn");
            // The pointer event is called directly with null data to show the field's hint, which
            // must mention 24.
            panel.transform.Find("Panel/Account/Check").GetComponent<LoginNS.InputCheck>().OnPointerDown(null);
            Assert.True(LoginNS.InputCheck.CheckText.gameObject.activeSelf);
            Assert.Contains("24", LoginNS.InputCheck.CheckText.Text.text);
            Type(panel, "Panel/Account/InputField", "player01");
            Type(panel, "Panel/Password/InputField", "password01");
            Type(panel, "Panel/PasswordConfirm/InputField", "password01");
            Click(panel, "Panel/DownBtn");
            Assert.True(Until(() => server.State.Find("player01") != null && !panel.gameObject.activeSelf));
            // The older flow keeps its remembered account under the login server's URL in
            // "AccountData".
            var saved = Json.Get<LoginNS.AccountData>(PlayerPrefs.GetString("AccountData")).ServerDic[server.LoginUrl];
            Assert.Equal(("player01", "password01"), (saved.Default, saved.DefaultPassword));

            Transform chooser = GameObject.Find("Canvas").transform.Find("DataServers");
            Click(chooser, "Current");
            chooser.GetComponentInChildren<LoginNS.SingleDataServer>().Button.onClick.Invoke();
            Engine.Step();
            Assert.Equal("Data01", Label(chooser, "Current/Text"));
            // Turning the FPS toggle on must set both the "FPS" pref to 1 and
            // DatapanelManager.isFps.
            start.WFS.SetUpPanel.FPS.isOn = true;
            Assert.Equal(1, PlayerPrefs.GetInt("FPS"));
            Assert.True(DatapanelManager.isFps);

            Click(start.startbtn.transform, "Setting");
            Assert.True(Static.Eternal.Instance.MainSetting.gameObject.activeSelf);
            start.startbtn.GetComponent<Button>().onClick.Invoke();
            Assert.True(Until(() => SceneManager.GetActiveScene().name == "New Scene"));
            // Static.Eternal.Instance must still exist after the scene change.
            Assert.True(Static.Eternal.Instance != null);
            Assert.Empty(Engine.Exceptions);
        }
        finally { upload.Stop(); }
    }

    [Fact]
    public void OlderFlowGuestSignUpMakesAnAccountAndKeepsIt()
    {
        var upload = StartLegacy();
        try
        {
            LoginNS.AccountPanel panel = LoginNS.MainLogin.AccountPanel;
            Click(panel, "Panel/LeftBtn");
            Click(panel, "Panel/RightBtn");
            // Waiting for "AllAccount" to be written means the guest account now exists. It should
            // be the only remembered account.
            Assert.True(Until(() => PlayerPrefs.GetString("AllAccount") != ""));
            string guest = Remembered().data.Keys.Single();
            Assert.NotNull(server.State.Find(guest));
            // The guest's account name becomes the player's OnlyCode.
            Assert.Equal(guest, Static.Player.OnlyCode);
        }
        finally { upload.Stop(); }
    }

    [Fact]
    public void OfflineBannerFollowsTheNetworkOnceTheLogosAreOver()
    {
        var upload = StartLegacy();
        try
        {
            // The banner is DontDestroyCanvas's private "tips" image, read through reflection.
            var banner = ((Image)typeof(DontDestroyCanvas).GetField("tips", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(DontDestroyCanvas.Instance)).gameObject;
            var seen = new List<bool>();
            // Offline, then online, then offline again should show, hide and show the banner,
            // stepping one frame after each change.
            foreach (var net in new[] { NetworkReachability.NotReachable, NetworkReachability.ReachableViaLocalAreaNetwork, NetworkReachability.NotReachable })
            {
                Application.internetReachability = net;
                Engine.Step();
                seen.Add(banner.activeSelf);
            }
            Assert.Equal(new[] { true, false, true }, seen);
            Assert.Empty(Engine.Exceptions);
        }
        finally
        {
            // Reachability is restored so that later tests start online.
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            upload.Stop();
        }
    }
}

// The older login flow: its start scene "Logo" (LoginManager with its logo, server check and "touch to start" button with its
// settings button, GameInit, Eternal, UIManagerCore, the logos, LoginNS.MainLogin with its logout button, the data-server chooser
// and the test toggles) and "New Scene", where its start button leads; and the parts of its Resources prefabs
// (LoginPanel/AccountPanel with its rules text, DataServerPanel/*) the code relies on.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Scenes
{
    static void Legacy()
    {
        SceneManager.RegisterScene("Logo", () =>
        {
            Camera();
            Root("DontDestroyCanvas", typeof(DontDestroyCanvas));
            Root("TipPanel", typeof(TipPanel));
            Root("UIManagerCore", typeof(UIManagerCore));
            LoginManager start = Root("LoginManager", typeof(AudioSource), typeof(LoginManager)).GetComponent<LoginManager>();
            Root("GameInit", typeof(GameInit));
            Root("Eternal", typeof(Canvas), typeof(Eternal.Eternal));
            start.VersionInfo.text = "v 1.2.0003";
            start.startbtn.GetComponent<Button>().onClick.AddListener(start.GameStart);
            start.startbtn.AddComponent<GameStartBtn>();
            start.WFS.RetryBtn.GetComponent<Button>().onClick.AddListener(start.WFS.Retry);
            LoginNS.ServerIPManager toggles = start.WFS.SetUpPanel;
            for (int i = 0; i < 3; i++) toggles.sets.Add(toggles.Group.transform.Find("Set" + i).gameObject);
            toggles.FPS.onValueChanged.AddListener(on => toggles.FPS_Change());
            toggles.Ping.onValueChanged.AddListener(on => toggles.Ping_Change());
            toggles.SingleTest.onValueChanged.AddListener(on => toggles.SingleTest_Change());
            toggles.Log.onValueChanged.AddListener(on => toggles.Log_Change());

            Transform canvas = Root("Canvas", typeof(Canvas)).transform;
            canvas.Find("Logos/Fadeout").gameObject.AddComponent<Image>();
            canvas.Find("Logos").gameObject.AddComponent<LoginNS.Logos>();
            canvas.Find("MainPanel/Logout").gameObject.AddComponent<Button>();
            // The login server, as the inspector names it for this flow: the same one the current flow reads from "Server.Login".
            canvas.Find("Login").gameObject.AddComponent<LoginNS.MainLogin>().MainLoginHostName = PlayerPrefs.GetString("Server.Login", "http://203.0.113.12:8080");
            canvas.Find("DataServers/Current").gameObject.AddComponent<Button>();
            canvas.Find("DataServers/Current/Text").gameObject.AddComponent<Text>();
            canvas.Find("DataServers").gameObject.AddComponent<LoginNS.DataServersManager>();
        });
        SceneManager.RegisterScene("New Scene", Camera);

        PrefabParts.Define("^Resources/LoginPanel/AccountPanel$", p =>
        {
            foreach (string input in new[] { "Account", "Password", "PasswordConfirm" })
            {
                p.transform.Find("Panel/" + input + "/Check/Image").gameObject.AddComponent<Image>();
                p.transform.Find("Panel/" + input).gameObject.AddComponent<LoginNS.InputPart>().Field_Code = "UI_" + input;
            }
            foreach (string button in new[] { "DownBtn", "LeftBtn", "RightBtn" })
                p.transform.Find("Panel/" + button + "/Text").gameObject.AddComponent<Text>();
            p.AddComponent<LoginNS.AccountPanel>();
            // The rules text the inputs' "?" icons show (InputCheck.CheckText).
            p.transform.Find("CheckText/Text").gameObject.AddComponent<Text>();
            p.transform.Find("CheckText").gameObject.AddComponent<LoginNS.CheckText>();
        });
        PrefabParts.Define("^Resources/DataServerPanel/SingleDataServer$", p =>
        {
            p.transform.Find("Text").gameObject.AddComponent<Text>();
            p.AddComponent<LoginNS.SingleDataServer>();
        });
    }
}

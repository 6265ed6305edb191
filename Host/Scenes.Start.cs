// The start's scenes: "Login" (OnEnterGame and the objects it needs, Eternal and GameInit among them) and the loader "Loading1";
// and the parts of the login bundle's prefabs (UI/Login) the code relies on, which the repo does not hold.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Scenes
{
    const string Login = @"/ui/login(\.assetbundle)?/";

    static void Start()
    {
        SceneManager.RegisterScene("Login", () =>
        {
            Camera();
            Root("UIManagerCore", typeof(UIManagerCore));
            Root("DontDestroyCanvas", typeof(DontDestroyCanvas), typeof(AdvertisementManager));
            Root("WaitPanel", typeof(WaitPanel));
            Root("TipPanel", typeof(TipPanel));
            Root("GameInit", typeof(GameInit));
            Part<Eternal.Eternal>(Root("Eternal", typeof(Canvas)));
            Root("OnEnterGame", typeof(OnEnterGame));
        });
        SceneManager.RegisterScene("Loading1", () =>
        {
            Camera();
            Root("LoadingScene", typeof(LoadingScene));
        });

        PrefabParts.Define(Login + "StartPanel$", p => Part<StartPanel>(p));
        PrefabParts.Define(Login + "MainPanel$", p =>
        {
            Part<MainLogin>(p);
            Labels(p, "Btn_Server", "Btn_ChangeID", "Welcome", "Buttons/Phone", "Buttons/Account", "Buttons/Visitor");
        });
        PrefabParts.Define(Login + "Agreement$", p => Part<UserAgreement>(p));
        PrefabParts.Define(Login + "ServerChange$", ServerChange);
        PrefabParts.Define(Login + "RegisterPanel$", p =>
        {
            Part<RegisiterPanel>(p);
            Part<RegisterGround>(p, "RegisterGround");
            Part<LoginGround>(p, "LoginGround");
            Part<ChangeKeyGround>(p, "ChangeKeyGround");
            Part<VisitorPanel>(p, "VisitorGround");
            Labels(p, "LoginGround/Warnning", "LoginGround/Content/Btn_Login", "LoginGround/Content/Btn_Register", "LoginGround/Content/Btn_PassLost",
                "RegisterGround/Content/Btn_Register", "RegisterGround/Warnning/Btn_Confirm",
                "ChangeKeyGround/Content/Btn_Register", "ChangeKeyGround/Warnning/Btn_Confirm");
        });
        PrefabParts.Define(Login + "ServersListBtn$", p =>
        {
            Part<ServersList>(p);
            Labels(p, "");
        });
    }

    /// <summary>The server list: the recently used and recommended list buttons, and the 50 server rows a page shows.</summary>
    static void ServerChange(GameObject p)
    {
        Part<ServerPanel>(p);
        Part<NameGround>(p, "NameGround");
        Labels(p, "NameGround/Btn_Confirm", "Ground/Example/ExampleItem0", "Ground/Example/ExampleItem1", "Ground/Example/ExampleItem2",
            "Ground/Example/ExampleItem3", "Ground/Example/ExampleItem4");
        const string lists = "Ground/ListBtnsScrollView/Viewport/Content/";
        Part<ServersList>(p, lists + "UsedServer").serverListBtnType = ServerListBtnType.UsedServer;
        Part<ServersList>(p, lists + "RecommendServer").serverListBtnType = ServerListBtnType.RecommendServer;
        for (int i = 0; i < 50; i++)
            Part<ServerItem>(p, "Ground/ContentGround/Scroll View/Viewport/Content/Panel/ServerItem" + i);
    }

    /// <summary>The label ("Text" child) of each button or box at the paths, which the code reaches through GetComponentInChildren.</summary>
    static void Labels(GameObject prefab, params string[] paths)
    {
        foreach (string path in paths) prefab.transform.Find(path + (path == "" ? "" : "/") + "Text").gameObject.AddComponent<Text>();
    }

    /// <summary>
    /// A prefab's component (on the child at path): the panels and objects it refers to are set by the code,
    /// so they stay empty rather than get placeholders of their own.
    /// </summary>
    static T Part<T>(GameObject prefab, string path = null) where T : Component
    {
        GameObject go = path == null ? prefab : prefab.transform.Find(path).gameObject;
        T part = go.AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            GameObject filled = f.GetValue(part) as GameObject ?? (f.GetValue(part) as Component)?.gameObject;
            if (filled == null || filled.transform.parent != go.transform) continue;
            Object.DestroyImmediate(filled);
            f.SetValue(part, null);
        }
        return part;
    }
}

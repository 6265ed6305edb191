// The start's scenes: "Login" and the loader "Loading1".
using UnityEngine.SceneManagement;

public static partial class Scenes
{
    static void Start()
    {
        SceneManager.RegisterScene("Login", () =>
        {
            Camera();
            Root("UIManagerCore", typeof(UIManagerCore));
            Root("DontDestroyCanvas", typeof(DontDestroyCanvas));
            Root("WaitPanel", typeof(WaitPanel));
            Root("OnEnterGame", typeof(OnEnterGame));
        });
        SceneManager.RegisterScene("Loading1", () =>
        {
            Camera();
            Root("LoadingScene", typeof(LoadingScene));
        });
    }
}

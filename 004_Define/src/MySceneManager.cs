/*
 * Stores the target name in LoadingScene.sceneName, then loads the "Loading1" scene instead of the
 * target.
 */
using UnityEngine.SceneManagement;

public static class MySceneManager
{
    public static void LoadScene(string sceneName)
    {
        LoadingScene.sceneName = sceneName;
        SceneManager.LoadScene("Loading1");
    }
}

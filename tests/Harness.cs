using System;
using System.IO;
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
}

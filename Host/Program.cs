// The start: what Unity does for the game and nothing more. Sets the stand-in's paths and the
// PlayerPrefs given as key=value arguments, registers the scenes, loads the first scene (an
// argument without '=', "Login" by default) and runs the player loop at its frame step until
// Application.Quit.
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int Main(string[] args)
    {
        string scene = "Login";
        // The paths first: the PlayerPrefs file lies in persistentDataPath.
        foreach (string arg in args.OrderBy(a => a.StartsWith("persistentDataPath=") || a.StartsWith("temporaryCachePath=") ? 0 : 1))
        {
            int eq = arg.IndexOf('=');
            if (eq < 0) { scene = arg; continue; }
            if (eq == 0) { Console.Error.WriteLine("usage: Host [scene] [key=value ...]"); return 2; }
            string key = arg.Substring(0, eq), value = arg.Substring(eq + 1);
            if (key == "persistentDataPath") Application.persistentDataPath = value;
            else if (key == "temporaryCachePath") Application.temporaryCachePath = value;
            else if (int.TryParse(value, out int number)) PlayerPrefs.SetInt(key, number);
            else PlayerPrefs.SetString(key, value);
        }
        Scenes.Register();
        SceneManager.LoadScene(scene);
        var clock = Stopwatch.StartNew();
        for (long frame = 1; !Engine.QuitRequested; frame++)
        {
            Engine.Step();
            int ahead = (int)(frame * Engine.FrameStep * 1000 - clock.ElapsedMilliseconds);
            if (ahead > 0) Thread.Sleep(ahead);
        }
        return 0;
    }
}

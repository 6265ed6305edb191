/*
 * Before any test runs, the module initializer points the engine's data path at the Assets folder
 * beside the source tree. It puts its persistent and cache folders under a new temporary root and
 * sets the report server to loopback.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Points the engine stand-in at a fresh writable folder and the fixed addresses at this machine.</summary>
static class TestSetup
{
    public static string Root;

    [ModuleInitializer]
    internal static void Init()
    {
        Application.dataPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Source()), "..", "Assets"));
        // A new GUID per run keeps runs from sharing saved files.
        Root = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Application.persistentDataPath = Path.Combine(Root, "persistent");
        Application.temporaryCachePath = Path.Combine(Root, "cache");
        PlayerPrefs.SetString("Debug.ReportServer", "127.0.0.1");
    }

    /// <summary>
    /// CallerFilePath supplies this file's compile-time path, so Assets is found from the source
    /// location rather than the working directory.
    /// </summary>
    static string Source([CallerFilePath] string path = "") { return path; }
}

// Stand-in for the Vungle ads SDK (static Vungle API and its events): init completes on the next frame, ads are always available, and a played ad finishes only when a test calls Vungle.FinishAdForTest.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdFinishedEventArgs : EventArgs
{
    public bool IsCompletedView { get; set; }
    public double TimeWatched { get; set; }
}

public class Vungle
{
    static readonly Queue<Action> pending = new Queue<Action>();
    static VungleManager manager;
    static bool initialized;
    static string playingPlacement;

    public static event Action onInitializeEvent;
    public static event Action<string, bool> adPlayableEvent;
    public static event Action<string> onAdStartedEvent;
    public static event Action<string, AdFinishedEventArgs> onAdFinishedEvent;

    // Native callbacks reach Unity through a manager object on a later frame.
    static void Post(Action callback)
    {
        if (manager == null)
        {
            var go = new GameObject("VungleManager");
            UnityEngine.Object.DontDestroyOnLoad(go);
            manager = go.AddComponent<VungleManager>();
        }
        pending.Enqueue(callback);
    }

    internal static void Dispatch()
    {
        int n = pending.Count;
        for (int i = 0; i < n && pending.Count > 0; i++) pending.Dequeue()();
    }

    public static void init(string appId)
    {
        Post(() =>
        {
            if (initialized) return;
            initialized = true;
            onInitializeEvent?.Invoke();
        });
    }

    public static void loadAd(string placementId)
    {
        Post(() => { if (initialized) adPlayableEvent?.Invoke(placementId, true); });
    }

    public static bool isAdvertAvailable(string placementId)
    {
        return initialized;
    }

    public static void playAd(string placementId)
    {
        if (!initialized)
        {
            Debug.LogWarning("Vungle: playAd before the SDK is initialized");
            return;
        }
        playingPlacement = placementId;
        Post(() => onAdStartedEvent?.Invoke(placementId));
    }

    public static void onPause()
    {
    }

    public static void onResume()
    {
    }

    /// <summary>Stand-in only: ends the ad being played and raises onAdFinishedEvent, as the SDK does when the viewer closes it.</summary>
    public static void FinishAdForTest(bool isCompletedView = true, double timeWatched = 30)
    {
        string placement = playingPlacement;
        playingPlacement = null;
        onAdFinishedEvent?.Invoke(placement, new AdFinishedEventArgs { IsCompletedView = isCompletedView, TimeWatched = timeWatched });
    }

    /// <summary>Stand-in only: forgets initialization, pending callbacks and every subscriber, for test isolation.</summary>
    public static void ResetForTest()
    {
        pending.Clear();
        if (manager != null) UnityEngine.Object.Destroy(manager.gameObject);
        manager = null;
        initialized = false;
        playingPlacement = null;
        onInitializeEvent = null;
        adPlayableEvent = null;
        onAdStartedEvent = null;
        onAdFinishedEvent = null;
    }
}

public class VungleManager : MonoBehaviour
{
    void Update()
    {
        Vungle.Dispatch();
    }
}

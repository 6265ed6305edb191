/*
 * Wraps the Vungle SDK for one placement. InitVungle registers reload handlers and then starts the
 * SDK, and onPlayPlacement1 plays the ad if it is cached or requests it otherwise.
 */
using UnityEngine;

/// <summary>
/// Vungle广告的封装：初始化SDK、缓存并播放placement1，随应用暂停/恢复
/// </summary>
public class VungleController
{
    private const string appID = "VungleAppID";
    private const string placement1 = "PLACEMENT1";

    public void InitVungle()
    {
        // Each finished ad reloads its placement, so the next play is ready. Calling InitVungle
        // twice adds these handlers twice.
        Vungle.onInitializeEvent += () => Vungle.loadAd(placement1);
        Vungle.onAdFinishedEvent += (placement, args) => Vungle.loadAd(placement);
        Vungle.init(appID);
    }

    public void onPlayPlacement1()
    {
        if (Vungle.isAdvertAvailable(placement1))
        {
            Vungle.playAd(placement1);
        }
        else
        {
            Debug.LogError("广告未准备好: " + placement1);
            Vungle.loadAd(placement1);
        }
    }

    public void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            Vungle.onPause();
        }
        else
        {
            Vungle.onResume();
        }
    }
}

/*
 * Plays ads and runs per-type actions around them. Callers register at most one start action and
 * one end action per AdvertisementType, then call Play. Play runs the start action at once, stores
 * the type in currentType, reports events, starts the ad through the controller, and mutes
 * background music after saving its volume. When the ad SDK reports a finished ad, the handler
 * wired in InitEvent restores that volume and runs the end action of the type played last.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class AdvertisementManager : MonoBehaviour
{
    public static AdvertisementManager Instance { get; private set; }

    private Dictionary<AdvertisementType, Action> onPlay;    //播放开始时进行的方法
    private Dictionary<AdvertisementType, Action> onPlayEnd; //播放完成时进行的方法

    /// <summary>
    /// Read by the finish handler, so it names the type of the most recent Play call.
    /// </summary>
    private AdvertisementType currentType;                   //当前播放广告的类型
    private float lastSoundVolume;
    private VungleController vungleController;

    public enum AdvertisementType
    {
        //无
        None = 0,
        //刷新 四个卡片
        ShopFresh = 1,
        //打开 宝箱
        BoxOpen = 2,
        //重新加载
        ReLoad = 3,
        //战斗结算刷新
        SettlementGameFresh,
        //科技树直接解锁
        TechUnlcokSkip,
    }

    void Awake()
    {
        if (Instance == null)
            Instance = this;
    }

    /// <summary>
    /// The dictionaries exist only after InitEvent runs here, so Play and the Add methods need
    /// Start to have run first.
    /// </summary>
    void Start()
    {
        vungleController = new VungleController();
        vungleController.InitVungle();
        InitEvent();
        Load();
    }
    /// <summary>
    /// 切换账号调用
    /// </summary>
    public void Reset()
    {
        // Replacing both dictionaries drops every registered action, so callers must register
        // again after an account switch.
        onPlay = new Dictionary<AdvertisementType, Action>();
        onPlayEnd = new Dictionary<AdvertisementType, Action>();
    }

    /// <summary>
    /// 初始化事件
    /// </summary>
    private void InitEvent()
    {
        onPlay = new Dictionary<AdvertisementType, Action>();
        onPlayEnd = new Dictionary<AdvertisementType, Action>();
        vungleController = new VungleController();
        // The finish handler is attached only when the SDK raises its initialize event.
        Vungle.onInitializeEvent += delegate
        {
                 Vungle.onAdFinishedEvent += (str, args) =>
             {
                 if (SoundManager.instance != null)
                 {
                     SoundManager.instance.SetBgmVolume(lastSoundVolume);
                 }
                 if (onPlayEnd.ContainsKey(currentType))
                 {
                     onPlayEnd[currentType]();
                 }
             };
        };
    }
    /// <summary>
    /// 播放广告
    /// </summary>
    /// <param name="type"></param>
    public void Play(AdvertisementType type = AdvertisementType.None)
    {
        // None or an unregistered type skips the start action, but the ad still plays.
        if (onPlay.ContainsKey(type))
        {
            onPlay[type]();
        }
        currentType = type;

        ReYunGame.Instance.Game_SetEvent("播放广告", new string[] { "form" }, new string[] { type.ToString() });
        UmengSdk.Instance().Event("playAd");
        Debug.Log(vungleController);
        vungleController.onPlayPlacement1();
        if (SoundManager.instance != null)
        {
            // Saved before muting so the finish handler can restore the music; without a
            // SoundManager the earlier saved value stays.
            lastSoundVolume = SoundManager.soundConfig.bgmVolume;
            SoundManager.instance.SetBgmVolume(0);

        }
    }

    public void Load()
    {
    }
    /// <summary>
    /// 增加播放开始时进行的方法 一个广告类型只能存在一个 如果添加失败请检查
    /// </summary>
    /// <param name="type">广告类型</param>
    /// <param name="action">方法</param>
    public void AddOnPlayEvent(AdvertisementType type, Action action)
    {
        // A second registration for the same type is ignored and the first action is kept; only
        // Reset clears it.
        if (!onPlay.ContainsKey(type))
        {
            onPlay.Add(type, action);
        }
    }
    /// <summary>
    /// 增加播放完毕后进行的方法 一个广告类型只能存在一个 如果添加失败请检查
    /// </summary>
    /// <param name="type">广告类型</param>
    /// <param name="action">方法</param>
    public void AddPlayEndEvent(AdvertisementType type, Action action)
    {
        if (!onPlayEnd.ContainsKey(type))
        {
            onPlayEnd.Add(type, action);
        }
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        if (vungleController != null)
        {
            vungleController.OnApplicationPause(pauseStatus);

        }
    }
}

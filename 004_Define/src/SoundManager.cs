/*
 * Global sound player. The first Awake moves the manager onto its own persistent GameObject, which
 * then owns one looping music source and one effect source. Volumes come from the shared
 * soundConfig and are reapplied whenever a setter or SetSoundConfig changes it. Clips are cached
 * by name after the first lookup.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 声音管理：一个背景音乐源和一个音效源，音量和开关来自soundConfig。
/// 第一次添加时移到自己的常驻物体上，之后再添加的组件会被移除，全局只保留一个。
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;
    public static SoundConfig soundConfig;
    private static GameObject host;

    public Dictionary<string, AudioClip> audioDic = new Dictionary<string, AudioClip>();
    private AudioSource bgmSource;
    private AudioSource effectSource;

    void Awake()
    {
        // Once an instance exists, any further SoundManager removes only itself; its GameObject
        // stays.
        if (instance != null)
        {
            Destroy(this);
            return;
        }
        if (host == null)
        {
            // AddComponent runs the new component's Awake at once. At that point host is set but
            // instance is still null, so that copy falls through and becomes the instance.
            host = new GameObject("SoundManager");
            DontDestroyOnLoad(host);
            host.AddComponent<SoundManager>();
            Destroy(this);
            return;
        }
        instance = this;
        // A config set earlier through SetSoundConfig is kept; otherwise the defaults are used.
        if (soundConfig == null)
        {
            soundConfig = new SoundConfig();
        }
        bgmSource = gameObject.AddComponent<AudioSource>();
        bgmSource.playOnAwake = false;
        bgmSource.loop = true;
        effectSource = gameObject.AddComponent<AudioSource>();
        effectSource.playOnAwake = false;
        ApplyConfig();
    }

    public static void SetSoundConfig(SoundConfig config)
    {
        soundConfig = config;
        if (instance != null)
        {
            instance.ApplyConfig();
        }
    }

    private void ApplyConfig()
    {
        // A switched-off channel is muted to 0 while its stored volume is kept, so switching it
        // back on restores the old level.
        bgmSource.volume = soundConfig.isOpenBgm ? soundConfig.bgmVolume : 0;
        effectSource.volume = soundConfig.isOpenMusicEffect ? soundConfig.musicEffectVolume : 0;
    }

    /// <summary>
    /// 播放音效
    /// </summary>
    public void Play(string clipName)
    {
        AudioClip clip = GetAudioClip(clipName);
        if (clip != null)
        {
            effectSource.PlayOneShot(clip);
        }
    }

    /// <summary>
    /// 停止正在播放的音效
    /// </summary>
    public void Stop()
    {
        effectSource.Stop();
    }

    /// <summary>
    /// 先查缓存，再查已加载的声音包（大厅Main、战斗BattleGround），最后Resources/AudioClip
    /// </summary>
    public AudioClip GetAudioClip(string clipName)
    {
        if (string.IsNullOrEmpty(clipName))
        {
            return null;
        }
        AudioClip clip;
        // A cached entry that now compares null, such as an unloaded clip, is looked up again.
        if (audioDic.TryGetValue(clipName, out clip) && clip != null)
        {
            return clip;
        }
        clip = null;
        // Main is tried before BattleGround, and only bundles that report finished loading are
        // asked.
        foreach (string bundle in new[] { "Main", "BattleGround" })
        {
            if (clip == null && AssetBundleManager.Instance.IsFinish("Sounds", bundle))
            {
                clip = AssetBundleManager.Instance.LoadAsset("Sounds", bundle, clipName) as AudioClip;
            }
        }
        if (clip == null)
        {
            clip = Resources.Load<AudioClip>("AudioClip/" + clipName);
        }
        // Misses are not cached, so an unknown name is searched for again on every call.
        if (clip != null)
        {
            audioDic[clipName] = clip;
        }
        return clip;
    }

    public void RemoveAudioClip(string clipName)
    {
        audioDic.Remove(clipName);
    }

    public void SetBgmVolume(float volume)
    {
        soundConfig.bgmVolume = volume;
        ApplyConfig();
    }

    public void SetSoundEffectVolume(float volume)
    {
        soundConfig.musicEffectVolume = volume;
        ApplyConfig();
    }

    public void SetBgmToggle(bool isOpen)
    {
        soundConfig.isOpenBgm = isOpen;
        ApplyConfig();
    }

    public void SetSoundEffectToggle(bool isOpen)
    {
        soundConfig.isOpenMusicEffect = isOpen;
        ApplyConfig();
    }

    /// <summary>
    /// 保存声音设置，与OnEnterGame读取的是同一个文件
    /// </summary>
    public void RecordSoundConfig()
    {
        // The settings are written as JSON under the platform path; a write failure throws from
        // File.WriteAllText to the caller.
        File.WriteAllText(PathUnit.GetPathByPlatform() + "SoundConfig.text", JsonUtility.ToJson(soundConfig));
    }
}

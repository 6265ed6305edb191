/*
 * Saved sound settings, which default to full volume with music and effects both on.
 */
using System;

/// <summary>
/// 声音设置，由JsonUtility读写 SoundConfig.text
/// </summary>
[Serializable]
public class SoundConfig
{
    public float bgmVolume = 1f;
    public float musicEffectVolume = 1f;
    public bool isOpenBgm = true;
    public bool isOpenMusicEffect = true;
}

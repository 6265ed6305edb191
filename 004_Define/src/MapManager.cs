/*
 * Lazily loads the battle and PVE map sprite lists on the first access to Instance, under a
 * double-checked lock, and turns a map number and layer into a sprite index.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战斗地图图片：每张地图两张图，上层(up)在前、下层(down)在后。
/// 对战地图从0开始编号；PVE地图按章节从1开始编号
/// </summary>
public class MapManager
{
    private static MapManager instance;
    static readonly object obj = new object();

    private List<Sprite> mapSprites;
    private List<Sprite> pveMapSprites;

    private MapManager()
    {
        mapSprites = Resources.Load<ResourcesAssets>("Image/Map/Map").Sprites;
        pveMapSprites = Resources.Load<ResourcesAssets>("Image/Map/PveMap").Sprites;
    }

    public static MapManager Instance
    {
        get
        {
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new MapManager();
                    }
                }
            }
            return instance;
        }
    }

    /// <summary>
    /// 对战地图图片总数（地图数的两倍）
    /// </summary>
    public int MapCount
    {
        get { return mapSprites.Count; }
    }

    public Sprite GetMapSprite(bool up, int num)
    {
        // Two sprites per map with the up layer first, so map 2 down is index 5.
        return mapSprites[num * 2 + (up ? 0 : 1)];
    }

    public Sprite GetPveMapSprite(bool up, int chapter)
    {
        // Chapters start at 1, so chapter 1 up is index 0 and chapter 3 down is index 5.
        return pveMapSprites[(chapter - 1) * 2 + (up ? 0 : 1)];
    }
}

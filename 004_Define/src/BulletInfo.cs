using UnityEngine;

/// <summary>
/// 子弹信息
/// </summary>
public class BulletInfo
{
    /// <summary>
    /// 编号（每次开火的编号）
    /// </summary>
    public int id;
    /// <summary>
    /// 发射英雄
    /// </summary>
    public Role role;
    /// <summary>
    /// 发射位置
    /// </summary>
    public Vector3 pos;

    /// <summary>
    /// 发射方向（中路）
    /// </summary>
    public bool left;

    /// <summary>
    /// 武器强度(0,1,2,3)
    /// </summary>
    public int strength;

    /// <summary>
    /// 是否为技能开枪
    /// </summary>
    public bool skilled;
}

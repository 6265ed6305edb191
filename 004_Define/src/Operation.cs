/*
 * Per-side control state for a battle. It holds the keys and which screen side this player is on,
 * and its helpers map that side onto the networked battle's left/right data and mirror bullet and
 * effect rotations.
 */
using UnityEngine;

/// <summary>
/// 一方玩家的操作状态：移动指令、所在的一侧，以及子弹和特效的朝向
/// </summary>
public class Operation
{
    public readonly KeyCode moveKey;
    public readonly KeyCode upKey;
    public readonly KeyCode downKey;
    public bool isLeft;
    public int move;        //移动指令，取值见 PlayerMove
    public int move_;
    public bool clientMove; //移动是否由本地按钮发起

    public Operation(KeyCode moveKey, KeyCode upKey, KeyCode downKey, bool isLeft)
    {
        this.moveKey = moveKey;
        this.upKey = upKey;
        this.downKey = downKey;
        this.isLeft = isLeft;
    }

    /// <summary>
    /// 服务器上的一方：0 左，1 右。本地左侧总是自己
    /// </summary>
    public int ServerLeft
    {
        // Example: with Static.Battle.isLeft false, an Operation with isLeft true gives 1 and one
        // with isLeft false gives 0.
        get { return isLeft == Static.Battle.isLeft ? 0 : 1; }
    }

    /// <summary>
    /// 联网时这一方的战斗数据
    /// </summary>
    public Define.BattleInfo battleInfo
    {
        get { return isLeft ? Static.Battle.LeftInfo : Static.Battle.RightInfo; }
    }

    /// <summary>
    /// 左侧角色在x正方向，子弹绕y轴转180度朝x负方向发射，z角镜像
    /// </summary>
    public Quaternion GetBulletEuler(Vector3 angle)
    {
        // With angle.z 30, the left side gets Euler(0, 180, -30) and the right side gets Euler(0,
        // 0, 30).
        return isLeft ? Quaternion.Euler(0, 180, -angle.z) : Quaternion.Euler(0, 0, angle.z);
    }

    public Quaternion GetEffectEuler(Vector3 angle)
    {
        return GetBulletEuler(angle);
    }
}

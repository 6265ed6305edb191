/*
 * Tracks round wins in a team battle. GroupResultShow records the round for the surviving side and
 * arms a 1.5 second delay, and OnUpdate, which must be called every frame, revives both players
 * once that delay passes. Init clears the counters before a match.
 */
using UnityEngine;

/// <summary>
/// 组队对战的每局结果：一方全部阵亡时另一方赢下这一局，点亮其胜利标记并放烟花，
/// 烟花放完后双方复活开始下一局
/// </summary>
public class ResultManager
{
    private static ResultManager instance;
    static readonly object obj = new object();

    private int leftWin;
    private int rightWin;
    private float nextRoundTime = -1; //下一局开始的时间，-1为没有

    public static ResultManager Instance
    {
        get
        {
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new ResultManager();
                    }
                }
            }
            return instance;
        }
    }

    public void Init()
    {
        leftWin = 0;
        rightWin = 0;
        nextRoundTime = -1;
    }

    /// <summary>
    /// isLeft一方全部阵亡
    /// </summary>
    public void GroupResultShow(bool isLeft)
    {
        MoveBehaviour winner;
        if (isLeft)
        {
            // The post-increment passes the old count, so the first win lights mark 0 and the
            // second lights mark 1.
            UiController.Instance.RightResult.WinOn(rightWin++);
            winner = GameController.Instance.rightPlayer;
        }
        else
        {
            UiController.Instance.LeftResult.WinOn(leftWin++);
            winner = GameController.Instance.leftPlayer;
        }
        winner.PlayFireworks();
        //三个烟花每0.5秒一个
        nextRoundTime = Time.time + 1.5f;
    }

    public void OnUpdate()
    {
        // Example: a win at Time.time 10 sets 11.5, and revival runs once, on the first update at
        // or after 11.5.
        if (nextRoundTime < 0 || Time.time < nextRoundTime)
        {
            return;
        }
        nextRoundTime = -1;
        GameController.Instance.leftPlayer.Resurgence();
        GameController.Instance.rightPlayer.Resurgence();
    }
}

using System.Collections.Generic;
using Logic;
using UnityEngine;

public class BuffBallTest : MonoBehaviour
{
    /// <summary>
    /// The two lists are matched by index, so every moving ball needs a last position at the same
    /// index or Update throws.
    /// </summary>
    public static List<BuffBallMove> buffBallMoves=new List<BuffBallMove>();
    public static List<Vec2> LastPosList=new List<Vec2>();
    // Start is called before the first frame update
    void Start()
    {
        Data.InitData();
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < buffBallMoves.Count; i++)
        {
            // Each frame draws a red segment from the previous position to the current one and
            // keeps it for 2 seconds, which leaves a visible trail.
            UnityEngine.Debug.DrawLine(LastPosList[i].V3, buffBallMoves[i].GetPos().V3,Color.red,2);
            LastPosList[i] = buffBallMoves[i].GetPos();
        }
    }
}

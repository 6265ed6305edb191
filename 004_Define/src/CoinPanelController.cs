/*
 * Publishes the left and right anchors under CoinPanel/FightRemindPos, where coins fly out in
 * battle, through a static Instance that each Awake reassigns.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Proto;

/// <summary>
/// CoinPanel
/// </summary>
public class CoinPanelController : MonoBehaviour
{
    public static CoinPanelController Instance;

    //战方提示金币飞出的位置
    public RectTransform leftFightRemindPos { get; private set; }
    public RectTransform rightFightRemindPos { get; private set; }

    void Awake()
    {
        Instance = this;
        // If an anchor child is missing or renamed, Find returns null and Awake throws.
        leftFightRemindPos = transform.Find("CoinPanel/FightRemindPos/LeftPos").GetComponent<RectTransform>();
        rightFightRemindPos = transform.Find("CoinPanel/FightRemindPos/RightPos").GetComponent<RectTransform>();
    }

    public void AddCoin(bool isLeft, Bonus boens)
    {

    }
}

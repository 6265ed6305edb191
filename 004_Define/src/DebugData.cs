/*
 * Holds a side flag, a BattleInfo and a Text for a debug display.
 */
using UnityEngine;
using UnityEngine.UI;
using Define;

public class DebugData : MonoBehaviour
{
    public bool IsLeft;
    public BattleInfo BI;
    public Text Text;

    private void Awake()
    {
    }

    private void Update()
    {
    }
}

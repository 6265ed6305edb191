using UnityEngine;

/// <summary>
/// Shows or hides the left and right DebugData panels by activating their game objects.
/// </summary>
public class DebugManager : MonoBehaviour {
    public DebugData Left;
    public DebugData Right;
    public void SwitchLeft(bool On)
    {
        Left.gameObject.SetActive(On);
    }

    public void SwitchRight(bool On)
    {
        Right.gameObject.SetActive(On);
    }
}

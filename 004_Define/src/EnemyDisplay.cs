/*
 * Tracks on-screen state through Unity's renderer visibility callbacks, starting as not displayed
 * each time the object is enabled.
 */
using UnityEngine;

public class EnemyDisplay : MonoBehaviour {
    
    /// <summary>
    /// 是否显示在屏幕上
    /// </summary>
    public bool isDisplay { get; private set; }

    void OnEnable()
    {
        isDisplay = false;
    }

    public void OnBecameInvisible()
    {
        isDisplay = false;
    }

    public void OnBecameVisible()
    {
        isDisplay = true;
    }
}

using UnityEngine;

/// <summary>
/// 标记永久不销毁物体,跳转场景时,不会销毁
/// </summary>
public class TagEternal : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}

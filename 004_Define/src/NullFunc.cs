using UnityEngine;

/// <summary>
/// 空脚本，作为模型上的标记，初始化后被删除
/// </summary>
public class NullFunc : MonoBehaviour
{
}

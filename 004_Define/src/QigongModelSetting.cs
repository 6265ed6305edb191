using UnityEngine;

/// <summary>
/// 气功师模型上的挂点：weapArray 依次为双手双脚的出拳位置
/// </summary>
public class QigongModelSetting : MonoBehaviour
{
    public GameObject[] weapArray;
}

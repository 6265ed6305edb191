/*
 * Lets code outside a MonoBehaviour run coroutines on the MonoBehaviour passed to Init, which must
 * be called first.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 协程管理：借用场景中的一个 MonoBehaviour 启动协程，供普通类使用
/// </summary>
public class CoroutineManager : Singleton<CoroutineManager>
{
    private MonoBehaviour mono;

    public void Init(MonoBehaviour mono)
    {
        this.mono = mono;
    }

    public Coroutine StartCoroutine(IEnumerator routine)
    {
        return mono.StartCoroutine(routine);
    }
}

/*
 * One energy slot whose visible part is the child named up; Show and Hide toggle that child, and
 * Show looks it up again if Awake has not cached it.
 */
using UnityEngine;

public class NoviceEnergy : MonoBehaviour
{
    private GameObject energy;
    void Awake()
    {
        energy = transform.Find("up").gameObject;
    }

    public void Show()
    {
        // 因为是动态创建的cube，那么run和awake就不会执行
        // 此时会出现隐藏了创建的cube后，继续恢复则找不到对应的节点上的组件，那么HP
        // 的脚本修改energy也就找不到了
        if (energy == null)
            energy = transform.Find("up").gameObject;
        energy.gameObject.SetActive(true);
    }
    public void Hide()
    {
        energy.gameObject.SetActive(false);
    }
}

/*
 * Spawns heal buff pickups at a list of points and handles their collection. BuffShow places the
 * next buff at the point given by index and advances index. Absorbing with a transform removes the
 * current buff, plays a heal effect and shows the next buff at once; the parameterless absorb does
 * the same without chaining. Spawn and acquire effects are destroyed after two seconds by a shared
 * coroutine.
 */
using UnityEngine;

public class NoviceBuffManager : MonoBehaviour
{
    /// <summary>
    /// 当前Buff的下标
    /// </summary>
    public int index { get; private set; }
    /// <summary>
    /// Buff回复点
    /// </summary>
    public Transform[] buffPoint;
    /// <summary>
    /// 当前Buff实体
    /// </summary>
    public GameObject currentBuff { get; private set; }

    // Use this for initialization
    void Start()
    {
        index = 0;
    }

    public void BuffShow()
    {
        // Once every point has had a buff, further calls do nothing, so this method shows at most
        // buffPoint.Length buffs.
        if (index >= buffPoint.Length)
        {
            return;
        }
        GameObject effect = Instantiate(AssetBundleManager.Instance.LoadAsset("BattleGround", "Buff", "TowerBuff_Create")) as GameObject;
        effect.transform.position = buffPoint[index].position;
        StartCoroutine(DestroyBuffCreateEffect(effect));

        // The icon name has a one-based suffix: index 0 loads _1, index 1 loads _2.
        currentBuff = Instantiate(AssetBundleManager.Instance.LoadAsset("BattleGround", "Buff", "Tower_BuffIcon_Hea_" + (1 + index))) as GameObject;
        currentBuff.transform.parent = buffPoint[index];
        currentBuff.transform.localPosition = Vector3.zero;
        currentBuff.transform.localEulerAngles = Vector3.zero;
        index++;
    }

    /// <summary>
    /// 创建第三个Buff
    /// </summary>
    public void CreateHealBuff()
    {
        GameObject effect = Instantiate(AssetBundleManager.Instance.LoadAsset("BattleGround", "Buff", "TowerBuff_Create")) as GameObject;
        effect.transform.position = buffPoint[0].position;
        StartCoroutine(DestroyBuffCreateEffect(effect));
        currentBuff = Instantiate(AssetBundleManager.Instance.LoadAsset("BattleGround", "Buff", "Tower_BuffIcon_Hea_3")) as GameObject;
        // Always uses the first point and the _3 icon, and leaves index unchanged.
        currentBuff.transform.parent = buffPoint[0];
        currentBuff.transform.localPosition = Vector3.zero;
        currentBuff.transform.localEulerAngles = Vector3.zero;
    }

    System.Collections.IEnumerator DestroyBuffCreateEffect(GameObject effect)
    {
        yield return new WaitForSeconds(2);
        Destroy(effect);
    }

    public bool AbsorbBuff(Transform pos)
    {
        // A null currentBuff means there is nothing to collect, so no sound, effect or next buff.
        if (currentBuff == null)
        {
            return false;
        }
        SoundManager.instance.Play("buff_gen_Heal");
        Destroy(currentBuff);
        currentBuff = null;
        GameObject healEffect = Instantiate(AssetBundleManager.Instance.LoadAsset("BattleGround", "Buff", "TowerBuff_Acquire_N_Heal")) as GameObject;
        Vector3 pos1 = pos.position;
        // The effect keeps the collector's x and z but sits at height -2.4.
        pos1.y = -2.4f;
        healEffect.transform.position = pos1;
        StartCoroutine(DestroyBuffCreateEffect(healEffect));
        // Only this overload chains the next buff, so repeated absorbs walk through the points in
        // order.
        BuffShow();
        return true;
    }

    /// <summary>
    /// 在左侧玩家位置吸收Buff
    /// </summary>
    public void AbsorbBuff()
    {
        if (currentBuff == null)
        {
            return;
        }
        SoundManager.instance.Play("buff_gen_Heal");
        Destroy(currentBuff);
        currentBuff = null;
        GameObject healEffect = Instantiate(AssetBundleManager.Instance.LoadAsset("BattleGround", "Buff", "TowerBuff_Acquire_N_Heal")) as GameObject;
        Vector3 pos1 = NoviceController.Instance.leftPlayer.transform.position;
        pos1.y = -2.4f;
        healEffect.transform.position = pos1;
        StartCoroutine(DestroyBuffCreateEffect(healEffect));
    }
}

/*
 * A treasure box that only reacts to the four-argument TakeDamage: a hit reports to the current
 * step, bursts coins and hides the box. Start hides it, OpenGoldBox shows it again, and the other
 * Health members do nothing.
 */
using UnityEngine;

/// <summary>
/// 新手教学的宝箱
/// </summary>
public class NoviceGoldBox : MonoBehaviour,Health
{
    public float hp {
        get;
        set;
    }
    public float currnetHp {
        get;
        set;
    }
    // Use this for initialization
    void Start()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 指引玩家攻击宝箱
    /// </summary>
    public void OpenGoldBox()
    {
        // 开启宝箱脚本
        gameObject.SetActive(true);
    }

    // 当前这个物体不能被能量补充
    public void AddHp(float hp)
    {
    }

    /// <summary>
    /// 被子弹击中
    /// </summary>
    /// <param name="damage"></param>
    public void TakeDamage(float damage,bool ishit,bool ishead,bool ignore)
    {
        // If the current step is not NoviceStep17, the hit is only logged and the box stays
        // visible.
        NoviceStep17 noviceStep = NoviceController.Instance.noviceStepManager.currentNoviceStep as NoviceStep17;
        // 只有第17步才会执行到此
        if (noviceStep == null)
        {
            Debug.LogError("当前宝箱没有在第17步出现");
            return;
        }
        // 告诉步骤宝箱已经被击中
        noviceStep.HitGoldBox();
        // 爆金币
        GameObject go = Pool.GetGameObject(PackageType.BattleGround.ToString(), "Common", "GoldCoin_eff",transform.position,Quaternion.Euler(-90f,0,0));
        // The pooled coin effect gets a CommonEffect if it has none and plays for 2 seconds; the
        // hit particle is instantiated separately at the box.
        Effect effect = go.GetComponent<Effect>();
        if (effect == null)
            effect = go.AddComponent<CommonEffect>();
        effect.Play(null, 2f);
        // 被击中的特效
        go = Instantiate(AssetBundleManager.Instance.LoadAsset(PackageType.UI.ToString(),
            PackageType.Novice.ToString(), "Par_GoldBox_Hit")) as GameObject;
        go.transform.position = transform.position;
        // 隐藏宝箱
        gameObject.SetActive(false);
        SoundManager.instance.Play("boxDie");
    }

    public void TakeDamage(float damage)
    {
    }

    public void TakeDamageFromDeBuff(float damage, int numberoftimes)
    {
    }
}

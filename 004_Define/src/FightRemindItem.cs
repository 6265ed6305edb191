/*
 * A single floating bonus notice. Show places it in a vertical stack slot, fills in the bonus type
 * and amount, plays a coin sound and effect, and credits the coins. UpDate then holds it for 0.7
 * seconds, fades it out and hands it back to FightRemindManager.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FightRemindItem : MonoBehaviour
{
    float speed;
    float height;

    int index;//当前第几个实例显示的文本；
    public int Index { get { return index; } }

    Text type;
    Text Num;

    CanvasGroup canvasGroup;
    RectTransform rectTransform;

    bool isLeft;   //判断是左边玩家还是右边玩家
    void Awake()
    {
        canvasGroup = GetComponent<CanvasGroup>();
        type = transform.Find("Text").GetComponent<Text>();
        Num = transform.Find("Icon/CoinText").GetComponent<Text>();

        rectTransform = GetComponent<RectTransform>();
        // Slot spacing is the item's own height plus a 5-unit gap.
        height = rectTransform.sizeDelta.y + 5;
        // A speed of 1/0.7 per second fades alpha from 1 to 0 in 0.7 seconds.
        speed = 1 / 0.7f;
    }

    /// <summary>
    /// 显示战斗加分提示面板；
    /// </summary>
    /// <param name="Bonus">消除加分信息</param>
    /// <param name="count">传入当前第几个提示；</param>
    /// <param name="parent">父对象的Transform</param>
    /// <param name="isLeft">是否是左边玩家</param>
    public void Show(Proto.Bonus Bonus, int count, Transform parent, bool isLeft)
    {
        this.isLeft = isLeft;

        if (transform.parent != parent)
        {
            transform.parent = parent;
            transform.localScale = Vector3.one;
        }
        canvasGroup.alpha = 1;

        index = count;
        Vector2 pos = rectTransform.anchoredPosition;
        // Slot count sits at height/2 + count*height, so with a height of 45, slot 2 lands at
        // 112.5.
        pos.y = height / 2 + count * height;
        rectTransform.anchoredPosition = pos;

        if (Bonus != null)
        {
            type.text = Multilingual.GetLanguage("BonusType_" + (BonusType)Bonus.Type);
        }
        else
        {
            // A missing bonus hands the item back at once and skips the sound, coins and fade.
            Debug.LogError("Bonus参数是空的");
            FightRemindManager.Instance.Remove(this, isLeft);
            return;
        }

        if (Bonus.bonus >= 30)//加分达到30时播放大金币音效；
        {
            SoundManager.instance.Play("coins_big");
        }
        else//播放小金币音效；
        {
            SoundManager.instance.Play("coins_small");
        }
        // Coins are credited as soon as the notice is shown, not when it fades.
        CoinPanelController.Instance.AddCoin(isLeft, Bonus);
        Num.text = Bonus.bonus.ToString();

        Effect effect = GenericityPool<Effect>.GetGameObject("UI", "PVP", "GoldCoin_eff", Num.transform.position, Quaternion.Euler(-90, 0, 0));
        effect.Play(transform, 1);
        effect.transform.localScale = Vector3.one;

        StartCoroutine(UpDate());
    }
    /// <summary>
    /// 显示文本透明度
    /// </summary>
    IEnumerator UpDate()
    {
        yield return new WaitForSeconds(0.7F);
        while (canvasGroup.alpha != 0)
        {
            canvasGroup.alpha -= speed * Time.deltaTime;
            yield return null;
        }
        //移除并回收
        FightRemindManager.Instance.Remove(this, isLeft);
    }
}

/*
 * Shows one reward line, taking the label and number from child texts 0 and 1, then fades it and
 * destroys it. The line is forced to full alpha up to 0.2 s, left unchanged until 1.2 s, then
 * faded; once alpha falls below 0.05, fU's slot counter may be reset and the object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
public class RewardGold : MonoBehaviour {
    [HideInInspector]
    public FightUI fU;
    int index;
    CanvasGroup group;
    float timer;
    bool oneKey;
    bool left;
    Text text,number;
    void Awake() {
        group = GetComponent<CanvasGroup>();
        text = transform.GetChild(0).GetComponent<Text>();
        number = transform.GetChild(1).GetComponent<Text>();
    }
    void Start() {
        group.alpha = 1;
    }

    void Update() {
        if (oneKey)
            return;             //如果逻辑结束，就返回

        timer += Time.deltaTime;
        if (timer <= 0.2f) {
            group.alpha = 1;
        } else if (timer <= 1.2f) {
        } else {
            group.alpha = Mathf.Lerp(group.alpha, 0, 5 * Time.fixedDeltaTime);
            if (group.alpha < 0.05f) {
                oneKey = true;
                //销毁
                if (left) {
                    // When the line at or past the last slot used on its side disappears, fU's
                    // counter for that side goes back to 0, so new lines start from the first slot
                    // again. For example, with rewardIndexL 3, the line with index 2 resets it.
                    if (index >= (fU.rewardIndexL - 1)) {
                        fU.rewardIndexL = 0;
                    }
                } else {
                    if (index >= (fU.rewardIndexR - 1)) {
                        fU.rewardIndexR = 0;
                    }
                }

                Destroy(gameObject);
            }
        }
    }
    /// <summary>
    /// This must run after Awake, because it writes to the child Text components looked up there.
    /// </summary>
    public void InitText(bool left, int index, string text, string number) {
        this.left = left;
        this.text.text = text;
        this.number.text = number;
        this.index = index;
    }
}

/*
 * Drives a character health bar: the front fill jumps to the new ratio at once while the back fill
 * drains toward it in a coroutine, leaving a trail. Init also sets name, title, rank colour and
 * fame icon from player or stored battle data, and SetHpRatio writes the current/max text.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class HaemalStrand : MonoBehaviour {

    private Image HpFill;//血量:前景
    private Image HpBottom;//血量:背景


    private Image Icon;
    private Image FameIcon;
    private Text Name;
    private Text Title;
    private Text Rank;


    private float targetValue;
    public bool isGradua;
    private Text hpRatioText;
    /// <summary>
    /// Serves both as the drain per step and as the wait in seconds between steps in UiGradual.
    /// </summary>
    private float gradualValue = 0.008f;

    private void Awake()
    {
        Name = transform.Find("Name").GetComponent<Text>();
        Title = transform.Find("Title").GetComponent<Text>();
        HpFill = transform.Find("Fill").GetComponent<Image>();
        Icon = transform.Find("Icon").GetComponent<Image>();
        HpBottom = transform.Find("Bg").GetComponent<Image>();
        hpRatioText = transform.Find("HpRatio").GetComponent<Text>();

        Rank = transform.Find("RankLevel").GetComponent<Text>();
        FameIcon = transform.Find("FameIcon").GetComponent<Image>();
        isGradua = false;
    }

    public void Init(bool isLeft, HeroType herotype, float currentHp, float hp, bool setIcon = true)
    {
        Init(isLeft, herotype, setIcon);
        SetHpRatio((int)currentHp, (int)hp);
    }

    /// <summary>
    /// 初始化血条
    /// </summary>
    /// <param name="isLeft">是否是左边的血条</param>
    public void Init(bool isLeft, HeroType herotype, bool setIcon = true)
    {
        // Fame comes from Static.Battle.templeft when set, otherwise from the player's Honor.
        int FameLevel = RankFameManager.Instance.GetRankLevelByFame((Static.Battle.templeft != null) ? Static.Battle.templeft.Fame : Static.Player.Honor);
        if (isLeft)
        {
            // With an empty OnlyCode the left bar keeps its existing name, title and rank text.
            if (!string.IsNullOrEmpty(Static.Player.OnlyCode))
            {
                Name.text = Static.Player.Name;
                string titleText = null;
                // Stored battle data only sets the title colour; titleText stays null, so the
                // title text is cleared.
                if (Static.Battle.templeft != null)
                {
                    if (Static.Battle.templeft.IsTitleRandom)
                    {
                        Title.color = Color.yellow;
                    }
                    else
                    {
                        Title.color = new Color32(54, 163, 255, 255);
                    }
                }
                else
                {
                    if (Static.Player.Title.isRandom == 0)
                    {
                        Title.color = new Color32(54, 163, 255, 255);
                    }
                    else
                    {
                        Title.color = Color.yellow;
                    }
                    titleText = string.Concat(Static.Player.Title.title.ToArray());
                }
                Title.text = titleText;


                // Levels up to 6 show blue, higher levels yellow.
                Rank.color = (FameLevel <= 6) ? Color.blue : Color.yellow;
                Rank.text = string.Empty;

            }
        }
        else
        {
            // The right side always shows the level 1 icon.
            FameLevel = 1;
            Rank.text = string.Empty;
        }
        // Levels are 1-based: level 1 maps to RankIconSprites[0].
        FameIcon.sprite = RankFameManager.Instance.RankIconSprites[FameLevel - 1];

        if (setIcon)
            Icon.sprite = Singleton<HeroManager>.Instance.GetHeroIcon(herotype);
    }

    public void ChangeIcon(HeroType herotype)
    {
        Icon.sprite = Singleton<HeroManager>.Instance.GetHeroIcon(herotype);
    }

    void OnDestroy()
    {
        // Stopping by name works because the coroutine is started with the string overload.
        StopCoroutine("UiGradual");
    }

    public void ReduceHaemal(float currentHp, float hp)
    {
        SetHpRatio((int)currentHp, (int)hp);
        float value = currentHp / hp;
        HpFill.fillAmount = value;
        this.targetValue = value;
        // Starts the drain only if none is running; a running one reads targetValue on each step,
        // so it follows the newest value.
        if (gameObject.activeSelf && !isGradua)
        {
            StartCoroutine("UiGradual");
        }
    }

    public void SetHeamal(float value)
    {
        isGradua = false;
        HpFill.fillAmount = value;
        HpBottom.fillAmount = value;
    }

    public void SetHeamal(float currentHp, float maxHp)
    {
        // Stops any drain first so it cannot keep changing the back fill that is set directly
        // here.
        StopCoroutine("UiGradual");
        SetHeamal(currentHp / maxHp);
        SetHpRatio((int)currentHp, (int)maxHp);
    }


    public void SetHpRatio(int currentHp, int maxHp)
    {
        // Negative current health shows as 0, e.g. -12 of 100 gives "0/100"; callers cast to int,
        // so 45.9 shows as 45.
        hpRatioText.text = (currentHp < 0 ? 0 : currentHp)
                                    + "/" + maxHp;
    }

    public void SetName(string name)
    {
        Name.text = name;
    }

    private IEnumerator UiGradual()
    {
        isGradua = true;
        // The back fill holds still for 0.2 s before draining. Example: from 1.0 to 0.6 takes 50
        // steps of 0.008, each waiting at least 0.008 s.
        yield return new WaitForSeconds(0.2f);
        while (true)
        {
            HpBottom.fillAmount -= gradualValue;
            // If the target is above the current back fill, e.g. after healing, the first step
            // already passes it and the fill snaps up to it.
            if (HpBottom.fillAmount <= targetValue)
            {
                HpBottom.fillAmount = targetValue;
                break;
            }
            yield return new WaitForSeconds(gradualValue);
        }
        isGradua = false;
    }
}

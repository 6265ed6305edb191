/*
 * Drives one row of the achievement list. Init looks up the row's child UI elements once and wires
 * the claim button. SetIndex and Setcontent map the row's position in
 * AchievementPanel.Instance.showedList to an index into the shared AchievementUtil lists.
 * Setcontent then fills the texts, progress bar, button state, reward icons and threshold markers
 * from that entry. achieveFuncs and achieveRewards are read at the same index, so the two lists
 * must line up entry for entry. Init must run before Setcontent or Getreward, since both use the
 * fields it sets.
 */
using AllInfoProto;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AchievementItem : MonoBehaviour
{
    private Text AchieveName;
    private Image Ground;
    private Text Content;
    private Text Describe;
    private Button Btn_get;
    private Text Btn_get_text;
    private GameObject Btn_get_mask;
    private Text Slidernumber;

    private Slider slider;
    private GameObject ReceivedLogo;
    private Text ReceivedLogoText;

    /// <summary>
    /// Position of this row in AchievementPanel.Instance.showedList; funcIndex is the value stored
    /// there and indexes achieveFuncs and achieveRewards.
    /// </summary>
    public int index;
    public int funcIndex;

    private AchievemntRewardDetail rewardDetail;
    private Transform DifficultyNums, Rewards;
    /// <summary>
    /// Both fields hold the list objects AchievementUtil.Instance has when Init runs; if it later
    /// assigns new lists, these fields keep the old ones.
    /// </summary>
    private List<AchieveFunc> achieveFuncs;
    private List<AchieveReward> achieveRewards;
    /// <summary>
    /// Guards Init so a repeated call neither adds a second click listener nor repeats the lookups.
    /// </summary>
    private bool inited = false;
    public void Init()
    {
        if (inited)
        {
            return;
        }
        inited = true;
        LuaManager.Instance.InitLuaTable(GetType().Name);
        Ground = transform.Find("Ground").GetComponent<Image>();
        AchieveName = transform.Find("Ground/Name").GetComponent<Text>();
        Content = transform.Find("Ground/Content").GetComponent<Text>();
        Describe = transform.Find("Ground/Describe").GetComponent<Text>();
        Btn_get = transform.Find("Ground/Btn_Get").GetComponent<Button>();
        // Added once thanks to the inited guard; Getreward reads whatever funcIndex holds at click
        // time.
        Btn_get.onClick.AddListener(Getreward);
        Btn_get_text = transform.Find("Ground/Btn_Get/Text").GetComponent<Text>();
        Btn_get_mask = transform.Find("Ground/Btn_Get/Mask").gameObject;
        slider = transform.Find("Ground/Slider").GetComponent<Slider>();
        Slidernumber = slider.transform.Find("Text").GetComponent<Text>();
        // Looked up under the AchievementPanel singleton rather than this row, so the panel must
        // exist when Init runs.
        rewardDetail = AchievementPanel.Instance.transform.Find("RewardDetail").GetComponent<AchievemntRewardDetail>();
        DifficultyNums = transform.Find("Ground/DifficultyNums");
        Rewards = transform.Find("Ground/Rewards");

        ReceivedLogo = transform.Find("Ground/ReceivedLogo").gameObject;
        ReceivedLogoText = transform.Find("Ground/ReceivedLogo/Text").GetComponent<Text>();
        achieveFuncs = AchievementUtil.Instance.achieveFuncs;
        achieveRewards = AchievementUtil.Instance.achieveRewards;
    }

    public void SetIndex(int index)
    {
        this.index = index;
        // Setcontent reads this mapping again, so showedList may change between SetIndex and
        // Setcontent.
        funcIndex = AchievementPanel.Instance.showedList[index];
    }

    //设置显示
    public void Setcontent()
    {
        // Re-reads the mapping so the content follows the current showedList; e.g. showedList [4,
        // 0, 2] with index 1 shows entry 0.
        funcIndex = AchievementPanel.Instance.showedList[index];
        // Localization keys take the form AC_<AchieveID>_name, _content and _word; e.g. ID 12
        // gives AC_12_name.
        AchieveName.text = Multilingual.GetLanguage("AC_" + AchievementUtil.Instance.achieveFuncs[funcIndex].AchieveID.ToString() + "_name");
        Content.text = Multilingual.GetLanguage("AC_" + AchievementUtil.Instance.achieveFuncs[funcIndex].AchieveID.ToString() + "_content");
        Describe.text = Multilingual.GetLanguage("AC_" + AchievementUtil.Instance.achieveFuncs[funcIndex].AchieveID.ToString() + "_word");
        
        // Resets every element that the state branches below may hide or disable, so an earlier
        // Setcontent on this row leaves nothing behind.
        Btn_get.gameObject.SetActive(true);
        Btn_get.interactable = true;
        ReceivedLogo.SetActive(false);
        Btn_get_mask.SetActive(false);

        Slidernumber.text = achieveFuncs[funcIndex].FinishedNum + "/" + achieveFuncs[funcIndex].TargetNum;
        // The float cast avoids integer division; 3 finished of 10 gives 0.3.
        slider.value = achieveFuncs[funcIndex].FinishedNum / (float)achieveFuncs[funcIndex].TargetNum;
        // There are three display states. Received shows the logo instead of the button. Finished
        // but unclaimed leaves the button active. Any other state masks and disables the button.
        if (AchievementUtil.Instance.achieveFuncs[funcIndex].state == AchievementState.FinishedReceived)
        {
            ReceivedLogoText.text = Multilingual.GetLanguage("Achievement_Btn_received");
            Btn_get.gameObject.SetActive(false);
            ReceivedLogo.SetActive(true);
        }
        else if (AchievementUtil.Instance.achieveFuncs[funcIndex].state == AchievementState.FinishedUnreceived)
        {
            Btn_get_text.text = Multilingual.GetLanguage("Achievement_Btn_get");
        }
        else
        {
            Btn_get_text.text = Multilingual.GetLanguage("Achievement_Btn_unfinished");
            Btn_get_mask.SetActive(true);
            Btn_get.interactable = false;
        }
        // Both helpers read funcIndex, so they must run after it is set above.
        SetRewards();
        ShowDifficultiesNum();
    }

    /// <summary>
    /// Returns every current reward icon to the pool and destroys its object. It then adds one icon
    /// for each reward kind present in this entry, in a fixed order: box, title, tower, skin,
    /// weapon, prop, coin, ruby, fame, hero.
    /// </summary>
    void SetRewards()
    {
        foreach (Transform child in Rewards)
        {
            // Destroy takes effect at the end of the frame, so iterating over the Rewards children
            // is not disturbed.
            GenericityPool<AchievementReward>.SaveGameObject(child.GetComponent<AchievementReward>());
            GameObject.Destroy(child.gameObject);
        }
        var rewards = achieveRewards[funcIndex];
        // String kinds are tested only for null, so an empty string still produces an icon.
        if (rewards.Box != null)
        {
            SetRewardByType(global::AllInfoProto.PropKind.BOX, rewards.Box);
        }
        if (rewards.Title != null)
        {
            SetRewardByType(global::AllInfoProto.PropKind.TITLE, rewards.Title);
        }
        if (rewards.Tower != null)
        {
            SetRewardByType(global::AllInfoProto.PropKind.TOWER, rewards.Tower);
        }
        if (rewards.Skin != null)
        {
            SetRewardByType(global::AllInfoProto.PropKind.SKIN, rewards.Skin);
        }
        if (rewards.Weapon != null)
        {
            SetRewardByType(global::AllInfoProto.PropKind.WEAPON, rewards.Weapon);
        }
        if (rewards.Prop != null)
        {
            SetRewardByType(global::AllInfoProto.PropKind.PROP, rewards.Prop);
        }
        // Currencies are shown only when the numeric field is nonzero, but the caption uses the
        // matching string field.
        if (rewards.CoinInt != 0)
        {
            SetRewardByType(global::AllInfoProto.PropKind.GOLDCOIN, rewards.GoldCoin);
        }
        if (rewards.RubyInt != 0)
        {
            SetRewardByType(global::AllInfoProto.PropKind.RUBY, rewards.Ruby);
        }
        if (rewards.FameInt != 0)
        {
            SetRewardByType(global::AllInfoProto.PropKind.HONOR, rewards.Fame);
        }
        if (rewards.Hero != null)
        {
            SetRewardByType(global::AllInfoProto.PropKind.HERO, rewards.Hero);
        }

    }
    /// <summary>
    /// Takes one icon from the pool, parents it under Rewards and names it
    /// &lt;AchieveID&gt;_&lt;kind&gt;. It then turns on the child that matches the kind and sets
    /// its caption. The content is read differently per kind: a localization suffix for titles and
    /// towers, an integer for skins and heroes, an id|count pair for props and a number for
    /// currencies.
    /// </summary>
    void SetRewardByType(global::AllInfoProto.PropKind kind, string content)
    {
        AchievementReward achievementReward = GenericityPool<AchievementReward>.Instantiate("UI", "MainUIScene", "AchievementReward", Vector3.one, Quaternion.identity);
        achievementReward.transform.SetParent(Rewards);
        achievementReward.transform.name = achieveFuncs[funcIndex].AchieveID + "_" + kind;
        switch (kind)
        {
            case AllInfoProto.PropKind.BOX:
                achievementReward.transform.Find("Box").gameObject.SetActive(true);
                achievementReward.transform.Find("Text").GetComponent<Text>().text = "x1";
                break;
            case AllInfoProto.PropKind.TITLE:
                achievementReward.transform.Find("Title").gameObject.SetActive(true);
                achievementReward.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Title_" + content);
                break;
            case AllInfoProto.PropKind.TOWER:
                achievementReward.transform.Find("Tower").GetComponent<Image>().sprite = AssetBundleManager.Instance.LoadAsset("UI", "Common", "UI_Tower_Gather_" + content) as Sprite;
                achievementReward.transform.Find("Tower").gameObject.SetActive(true);
                achievementReward.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Tower_Name_" + content);
                break;
            case AllInfoProto.PropKind.SKIN:
                // The skin content is an integer; dividing it by 1000 gives the HeroType value
                // (e.g. 3005 gives 3). PropIndexUtils turns the full number into the skin part of
                // the key Sk_<hero>_<skin>_name. Non-numeric content throws FormatException.
                string hname = ((HeroType)(int.Parse(content) / 1000)).ToString();
                string skinname = PropIndexUtils.GetStringIndex(int.Parse(content), StringIndex.HeroSkin);
                achievementReward.transform.Find("Skin").gameObject.SetActive(true);
                achievementReward.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Sk_" + hname + "_" + skinname + "_name");
                break;
            case AllInfoProto.PropKind.WEAPON:
                achievementReward.transform.Find("Weapon").gameObject.SetActive(true);
                achievementReward.transform.Find("Text").GetComponent<Text>().text = "x1";
                break;
            case AllInfoProto.PropKind.PROP:
                // Prop content is split on '|': the first part picks the sprite prop<id> and the
                // second is the count. E.g. '7|3' loads prop7 and shows x3. Content without '|'
                // throws IndexOutOfRangeException when the count is read.
                achievementReward.transform.Find("Prop").GetComponent<Image>().sprite = AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", "prop" + content.Split('|')[0]) as Sprite;
                achievementReward.transform.Find("Prop").gameObject.SetActive(true);
                achievementReward.transform.Find("Prop").transform.localScale = Vector3.one;
                achievementReward.transform.Find("Text").GetComponent<Text>().text = "x" + content.Split('|')[1];
                break;
            case AllInfoProto.PropKind.HONOR:
                achievementReward.transform.Find("Fame").gameObject.SetActive(true);
                achievementReward.transform.Find("Text").GetComponent<Text>().text = "x" + content;
                break;
            case AllInfoProto.PropKind.GOLDCOIN:
                achievementReward.transform.Find("Coin").gameObject.SetActive(true);
                achievementReward.transform.Find("Text").GetComponent<Text>().text = "x" + content;
                break;
            case AllInfoProto.PropKind.RUBY:
                achievementReward.transform.Find("Ruby").gameObject.SetActive(true);
                achievementReward.transform.Find("Text").GetComponent<Text>().text = "x" + content;
                break;
            case AllInfoProto.PropKind.HERO:
                string heroname = ((HeroType)int.Parse(content)).ToString();
                achievementReward.transform.Find("Hero").gameObject.SetActive(true);
                achievementReward.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("RI_" + heroname + "_Name");
                break;
        }
        // Only these four kinds get the detail link, content, kind and isShow; the other kinds
        // leave these fields untouched.
        if (kind == AllInfoProto.PropKind.BOX || kind == AllInfoProto.PropKind.TOWER || kind == AllInfoProto.PropKind.HERO || kind == AllInfoProto.PropKind.SKIN)
        {
            achievementReward.Rewarddetail = AchievementPanel.Instance.Detail;
            achievementReward.content = content;
            achievementReward.kind = kind;
            achievementReward.isShow = true;
        }
        // Set after parenting, because SetParent keeps the world transform and can leave the icon
        // at a different local scale.
        achievementReward.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Claim handler. It reports the claim through two event calls and records coin and ruby
    /// amounts that are above zero. It then shows the panel cover, stores the claimed AchieveID on
    /// the panel and sends the claim to the server. It changes none of this row's display itself.
    /// </summary>
    void Getreward()
    {
        ReYunGame.Instance.Game_SetEvent("成就奖励领取");
        UmengSdk.Instance().Event("Achievement");
        if (achieveRewards[funcIndex].CoinInt > 0)
        {
            ReYunGame.Instance.Game_SetEconomy("成就金币获得", achieveRewards[funcIndex].CoinInt, 0);
        }
        if (achieveRewards[funcIndex].RubyInt > 0)
        {
            ReYunGame.Instance.Game_SetEconomy("成就红宝石获得", achieveRewards[funcIndex].RubyInt, 0);
        }
        AchievementPanel.Instance.ShowCover();
        // The panel holds a single ID, so a second claim made before the reply overwrites it.
        AchievementPanel.Instance.receivedAchieveID = achieveFuncs[funcIndex].AchieveID;

        DataServerSend.AchievementSend(achieveFuncs[funcIndex].AchieveID);

        SoundManager.instance.Play("btn-sure");
    }

    /// <summary>
    /// Walks the DifficultyNums children in order, pairing child i with TargetNums[i]. Children
    /// past the end of TargetNums are hidden. Each shown child gets its threshold text, and its
    /// Image child is turned on once FinishedNum reaches that threshold. Thresholds beyond the
    /// child count are not shown.
    /// </summary>
    void ShowDifficultiesNum()
    {
        int i = 0;
        foreach (Transform childtransform in DifficultyNums)
        {
            if (i < achieveFuncs[funcIndex].TargetNums.Count)
            {
                childtransform.gameObject.SetActive(true);
                string n = achieveFuncs[funcIndex].TargetNums[i].ToString();
                // Numbers longer than three digits drop their last three digits and gain K,
                // truncating rather than rounding: 2500 gives 2K and 15000 gives 15K.
                if (n.Length > 3)
                {
                    n = n.Remove(n.Length - 3, 3) + "K";
                }
                childtransform.GetComponentInChildren<Text>().text = n;
                if (achieveFuncs[funcIndex].FinishedNum >= achieveFuncs[funcIndex].TargetNums[i])
                {
                    childtransform.Find("Image").gameObject.SetActive(true);
                }
                else
                {
                    childtransform.Find("Image").gameObject.SetActive(false);
                }
            }
            else
            {
                childtransform.gameObject.SetActive(false);
            }
            i++;
        }
    }
}

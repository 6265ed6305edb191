/*
 * Controls one title slot of a TitlePanel. InitBlank finds the child controls and hooks the delete
 * and change buttons. SetTitleBlank stores the slot index, adds sound listeners and locks the slot
 * while the player's fame rank is below index + 1. Clicks on a locked slot do nothing. Other
 * clicks report to Panel through ChooseBlank or ClearBlank, which makes Panel a precondition.
 * SetChoosen and SetUnchoosen switch the highlight and tips, and SetUnchoosen also recomputes
 * empty or filled from the Content text.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TitleBlank : MonoBehaviour
{
    Button Btn_Delete;
    public Button Btn_Change;
    public Text Content;
    Text Tips;
    Image Mark;
    Image Locked;
    public BlankType thistype;
    public int Number;
    public int ChoosenNum;
    public TitlePanel Panel;

    void Start()
    {
    }

    /// <summary>
    /// 初始化空格——控件赋值
    /// </summary>
    public void InitBlank()
    {
        LuaManager.Instance.InitLuaTable(GetType().Name);

        Btn_Delete = transform.Find("Btn_Delete").GetComponent<Button>();
        Btn_Delete.onClick.AddListener(ClickDelete);
        Btn_Change = transform.Find("Btn_Change").GetComponent<Button>();
        Btn_Change.onClick.AddListener(ClickContent);
        Content = transform.Find("Content").GetComponent<Text>();
        Tips = transform.Find("Tips").GetComponent<Text>();
        Mark = transform.Find("Mark").GetComponent<Image>();
        Locked = transform.Find("LockGround").GetComponent<Image>();
    }

    /// <summary>
    /// 找到空格对应的东西
    /// </summary>
    /// <param name="num"></param>
    public void SetTitleBlank(int num)
    {
        Number = num;

        // These listeners are added on every call, so calling this twice plays each sound twice
        // per click.
        Btn_Change.onClick.AddListener(() => SoundManager.instance.Play("titleblank" + num));
        Btn_Delete.onClick.AddListener(() => SoundManager.instance.Play("TitleClear"));

        // Slot index num needs rank num + 1. For num 2 and rank 2 the slot locks, and Tips starts
        // with "3" followed by the unlock text.
        if (RankFameManager.Instance.GetRankLevelByFame(Static.Player.Honor) < num + 1)
        {
            thistype = BlankType.locked;
            Locked.gameObject.SetActive(true);
            Tips.text = (num+1).ToString()+ Multilingual.GetLanguage("Title_Blank_Unlock");
        }
        else
        {
            Locked.gameObject.SetActive(false);
            Tips.text = Multilingual.GetLanguage("Title_Blank_Tips");
        }
    }

    /// <summary>
    /// 点击删除
    /// </summary>
    public void ClickDelete()
    {
        if (thistype == BlankType.locked) { return; }
        // Selects this slot first. ChoosenNum is public and is not written in this class; a
        // negative value skips the clear.
        ClickContent();
        if (ChoosenNum >= 0)
        {
            Panel.ClearBlank(this);
            Content.text = string.Empty;
            Tips.text = Multilingual.GetLanguage("Title_Blank_Tips");
        }
        else
        {
        }
    }

    /// <summary>
    /// 选择
    /// </summary>
    public void ClickContent()
    {
        if (thistype == BlankType.locked) { return; }
        //选择
        Panel.ChooseBlank(this, Number);
        Debug.Log("Change");
    }

    /// <summary>
    /// 设置未选中效果
    /// </summary>
    public void SetUnchoosen()
    {
        Mark.gameObject.SetActive(false);

        if (thistype != BlankType.locked)
        {
            Tips.text = Multilingual.GetLanguage("Title_Blank_Tips");
            // Locked slots keep their type. Otherwise an empty Content text means empty and any
            // text means filled.
            if (Content.text == string.Empty) thistype = BlankType.empty;
            else thistype = BlankType.filled;
        }
    }

    /// <summary>
    /// 设置选中效果
    /// </summary>
    public void SetChoosen()
    {
        Mark.gameObject.SetActive(true);
        // Only the mark and tips change; thistype is left as it was.
        Tips.text = Multilingual.GetLanguage("Title_Blank_Changing");
    }
}

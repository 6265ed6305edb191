/*
 * Controls one title entry in a TitlePanel list, which behaves differently depending on
 * Panel.isDeletePattern. InitItem finds the controls and hooks ClickItem and a sound onto the
 * button. SetContent stores the index and reads Value from Panel.UnlockedTitles, so Panel must be
 * set before it runs. In delete mode a click toggles the delete mark, unless the item is the
 * edit-mode choice, and then asks the panel to re-check. In edit mode a click selects the item if
 * it is not already selected.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TitleItem : MonoBehaviour
{
    public TitlePanel Panel;//引用到主面板
    Button Btn_item;
    Text Content;
    Image Choosen;//选中特效（第一次进入，其余是index[0]）
    Image DeleteChoosen;//删除选中
    public int Num;//对应标题选中的数值
    int Value;//对应标题保存的数值
    bool isEditorPatternChoosen;
    bool isDeletePatternChoosen;

    public void InitItem()
    {
        LuaManager.Instance.InitLuaTable(GetType().Name);

        Btn_item = transform.Find("Btn").GetComponent<Button>();
        Btn_item.onClick.AddListener(ClickItem);
        Btn_item.onClick.AddListener(() => SoundManager.instance.Play("TitleChange"));

        Content = transform.Find("Text").GetComponent<Text>();
        Choosen = transform.Find("Choosen").GetComponent<Image>();
        DeleteChoosen = transform.Find("DeleteChoosen").GetComponent<Image>();
        Choosen.gameObject.SetActive(false);
        isEditorPatternChoosen = false;
        isDeletePatternChoosen = false;
    }

    public void SetContent(int number, string msg)
    {
        Content.text = msg;
        Num = number;
        // Num must be a valid index into Panel.UnlockedTitles, otherwise this lookup throws.
        Value = Panel.UnlockedTitles[Num];
    }

    /// <summary>
    /// 点击切换称谓
    /// </summary>
    public void ClickItem()
    {
        // Every click hides the "New" marker; nothing in this class shows it again.
        transform.Find("New").gameObject.SetActive(false);

        if (Panel.isDeletePattern)
        {
            if (isEditorPatternChoosen)
            {
                // The item chosen in edit mode cannot be marked for deletion; the tip is shown and
                // the marks stay as they are.
                TipPanel.TipItemShow(Multilingual.GetLanguage("Title_Delete_CantDeleteTips"));
            }
            else
            {
                if (isDeletePatternChoosen)
                {
                    SetDeletePatternUnchoosen();
                }
                else
                {
                    SetDeletePatternChoosen();
                }
            }
            // Runs after every delete-mode click, including a refused one, so the panel re-checks
            // its delete selection each time.
            Panel.haveTitleChoosenToDelete();
        }
        else
        {
            // Clicking an already chosen item does nothing; only the public SetUnchoosen clears
            // the choice.
            if (isEditorPatternChoosen)
            {

            }
            else
            {
                SetChoosen();
            }
        }
    }

    /// <summary>
    /// 选中该称谓并且记录下来 - 编辑模式 - 
    /// </summary>
    public void SetChoosen()
    {
        // The panel is told of the choice before this item updates its own flag, mark and text
        // colour.
        Panel.ChooseItem(Num);
        isEditorPatternChoosen = true;
        Choosen.gameObject.SetActive(true);
        Content.color = new Color32(139, 79, 42, 255);
    }

    /// <summary>
    /// 结束选择 - 编辑模式 - 
    /// </summary>
    public void SetUnchoosen()
    {
        isEditorPatternChoosen = false;
        Choosen.gameObject.SetActive(false);
        // Restores the unselected text colour, which differs from the 139,79,42 used while chosen.
        Content.color = new Color32(108, 55, 22, 255);
    }

    /// <summary>
    /// 设置选中该称谓并且记录下来 - 删除模式 - 
    /// </summary>
    public void SetDeletePatternChoosen()
    {
        Panel.ChooseDeleteItem(Num);
        isDeletePatternChoosen = true;
        DeleteChoosen.gameObject.SetActive(true);
    }


    /// <summary>
    /// 设置未选中该称谓——删除模式——
    /// </summary>
    public void SetDeletePatternUnchoosen()
    {
        Panel.UnChooseDeleteItem(Num);
        isDeletePatternChoosen = false;
        DeleteChoosen.gameObject.SetActive(false);
    }
}

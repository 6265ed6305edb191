/*
 * One row in the used-accounts list. InitItem finds its child parts and wires both buttons, after
 * which clicks hand the account text or the row itself to the LoginGround in Ground.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 登录界面里用过的账号一项：点击选为当前账号，删除按钮交给LoginGround确认
/// </summary>
public class UsedIDItem : MonoBehaviour
{
    public Text IDtext;
    public LoginGround Ground;
    private GameObject Mark;
    private Button Btn_Item;
    private Button Btn_Delete;

    public void InitItem()
    {
        // This must run before SetText or SetMarkActive, and calling it twice adds each listener
        // twice.
        IDtext = transform.Find("Text").GetComponent<Text>();
        Mark = transform.Find("Mark").gameObject;
        Btn_Item = GetComponent<Button>();
        Btn_Item.onClick.AddListener(ClickItem);
        Btn_Delete = transform.Find("Btn_Delete").GetComponent<Button>();
        Btn_Delete.onClick.AddListener(ClickDelete);
    }

    public void SetText(string id)
    {
        IDtext.text = id;
    }

    public void SetMarkActive(bool active)
    {
        Mark.SetActive(active);
    }

    private void ClickItem()
    {
        SoundManager.instance.Play("btn-click");
        Ground.ClickId(IDtext.text);
        // Only this row's mark is switched on here.
        SetMarkActive(true);
    }

    private void ClickDelete()
    {
        Ground.DeleteID(this);
    }
}

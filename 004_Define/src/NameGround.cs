/*
 * Collects a character name, grades it on every edit and, when the name is confirmed, sends it to
 * the data server as a logic request. InitName binds the child widgets and must run before Showup
 * or any click, because every other method uses the fields it fills. CheckName keeps NameState
 * current as the field changes. ClickConfirm reads that state and either sends the request or
 * raises a warning that fades in, waits and fades out.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Text.RegularExpressions;
using System.Text;

public class NameGround : MonoBehaviour
{
    public ServerPanel ParentPanel;

    private Button Btn_Confirm;
    private InputField Namefield;

    /// <summary>
    /// Name grade set by CheckName and read by ClickConfirm: 0 means empty, 1 means sendable, and 2
    /// means too long by the weighted count of CheckLength.
    /// </summary>
    private int NameState;
    private Image Warnning;
    private Text WarnText;

    private Text content;

    public void InitName()
    {
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        Btn_Confirm = transform.Find("Btn_Confirm").GetComponent<Button>();
        Btn_Confirm.onClick.AddListener(ClickConfirm);
        Namefield = transform.Find("InputField").GetComponent<InputField>();
        Namefield.onValueChanged.AddListener(CheckName);
        content = transform.Find("Text").GetComponent<Text>();
        Warnning = transform.Find("Warnning").GetComponent<Image>();
        Warnning.gameObject.SetActive(false);
        WarnText = Warnning.transform.Find("Text").GetComponent<Text>();
    }

    public void Showup()
    {
        Settext();
        transform.localScale = Vector3.zero;
        transform.DOScale(Vector3.one, 0.3f);
    }

    private void ClickConfirm()
    {
        SoundManager.instance.Play("btn-sure");
        if (NameState == 1)
        {
            Debug.LogError("asdasdasdasdasd");
            DataServerMessage.Request Re = new DataServerMessage.Request();
            AllInfoProto.LogicRequest Re2 = new AllInfoProto.LogicRequest();
            Re2.Code = AllInfoProto.LogicRequestCode.Logic_Name;
            // The name travels as UTF-8 bytes inside the inner request, the outer Request carries
            // that request serialized, and the encoded frame is what gets sent.
            Re2.bys = Encoding.UTF8.GetBytes(Namefield.text);
            Re.RequestCode = DataServerMessage.RequestCode.LogicBusiness;
            Re.Requestbys = Define.DataZip.Serialize(Re2);
            byte[] bys = DataClient.DataClient.MessageToByteEncoder(Re);
            DataClient.DataClient.Send(bys);
        }
        else if (NameState == 0)
        {
            ShowWarnning(Multilingual.GetLanguage("UI_Nameinput"));
        }
        else if (NameState == 2)
        {
            ShowWarnning(Multilingual.GetLanguage("Toust_Name_Out_Range"));
        }
        else if (NameState == 3)
        {
            ShowWarnning(Multilingual.GetLanguage("Toust_Name_Illegal"));
        }

    }

    private void Settext()
    {
        content.text = Multilingual.GetLanguage("UI_Nameinput");
        Namefield.placeholder.GetComponent<Text>().text = string.Empty;
        // Forces the state to empty on each show without reading the field; the next edit grades
        // the real text.
        CheckName(string.Empty);
        Btn_Confirm.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Sure");
    }

    public void ClearNameField()
    {
        Debug.Log("clearnamefield");
        // Setting the text fires onValueChanged when the value changes, so CheckName regrades the
        // field as empty.
        Namefield.text = string.Empty;
    }

    private void CheckName(string msg)
    {
        NameState = -1;
        if (msg.Length == 0)
        {
            NameState = 0;
        }
        else if (CheckLength(msg))
        {
            NameState = 1;
        }
        else
        {
            NameState = 2;
        }
    }

    #region 警告面板展示
    private void ShowWarnning(string msg)
    {
        Warnning.gameObject.SetActive(true);
        WarnText.text = msg;
        WarnText.color = new Color(255, 255, 255, 255);
        Warnning.color = new Color32(0, 0, 0, 0);
        Warnning.DOColor(new Color32(0, 0, 0, 200), 0.3f);
        // HideWarn runs 1.3 s later, 1 s after the fade-in ends, and each call schedules its own
        // HideWarn.
        Invoke("HideWarn", 1.3f);
    }

    private void HideWarn()
    {
        WarnText.text = string.Empty;
        // Fades the backdrop out over 0.5 s and deactivates it only when that tween completes.
        Warnning.DOColor(new Color32(0, 0, 0, 0), 0.5f).OnComplete(CloseWarnning);
    }

    private void CloseWarnning()
    {
        Warnning.gameObject.SetActive(false);
    }
    #endregion

    public bool CheckLength(string msg)
    {
        var min = 1;
        var max = 14;//设置最长的长度
        // Each character in this range counts as two. For example, two such characters plus "ab"
        // become six letters, so at most seven of them fit the limit of 14.
        msg = Regex.Replace(msg, @"[\u4e00-\u9fa5]", "aa");//把中文替换成aa
        // Accepts a length of 1 to 14 after weighting. "." does not match line breaks, so a name
        // that contains one fails.
        return new Regex("^.{" + min + "," + max + "}$").IsMatch(msg);
    }

}

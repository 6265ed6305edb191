/*
 * Wires a mail row's read and delete buttons to MailBoxPanel and passes the row's current sibling
 * index.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 邮箱列表中的一封邮件：点击阅读，删除按钮删除；编号是它在列表中的位置
/// </summary>
public class MailBoxItem : MonoBehaviour
{
    public MailBoxPanel MailPanel;
    private Button Btn_Read;
    private Button Btn_Delete;

    /// <summary>
    /// Call once per item: each call adds another listener to both buttons, so repeated calls would
    /// make each click fire more than once.
    /// </summary>
    public void InitMailItem()
    {
        Btn_Read = GetComponent<Button>();
        Btn_Read.onClick.AddListener(ClickRead);
        Btn_Delete = transform.Find("Btn_Delete").GetComponent<Button>();
        Btn_Delete.onClick.AddListener(ClickDelete);
    }

    /// <summary>
    /// Computed on every click, so after a row above this one is removed, the index follows the new
    /// order.
    /// </summary>
    private int Index()
    {
        Transform parent = transform.parent;
        for (int i = 0; i < parent.childCount; i++)
        {
            if (parent.GetChild(i) == transform)
            {
                return i;
            }
        }
        return -1;
    }

    private void ClickRead()
    {
        SoundManager.instance.Play("btn-click");
        MailPanel.ClickRead(Index());
    }

    private void ClickDelete()
    {
        SoundManager.instance.Play("btn-click");
        MailPanel.ClickDelete(Index());
    }
}

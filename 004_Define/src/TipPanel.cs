/*
 * A static entry point to the tip dialogs. The first TipPanel survives scene loads and any later
 * one destroys itself. Start finds the child panels by name and stores them in static fields, and
 * each static method forwards to one panel, so the methods work only after Start has run.
 * MoveItemShow uses a plain TipCommonMoveItem made in Awake and passes this root's transform
 * along.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TipPanel : MonoBehaviour {

    //提示panel
    private static TipCommonPanel tipPanel;

    private static TipCommonPanel2 tipPanel2;

    private static TipCommonItem tipItem;

    private static TipCommonWeaponMaterialPanel weaponMaterialPanel;

    private static TipCommonInputPanel tipInputPanel;

    private static TipCommonMoveItem tipMoveItem;

    //确认按钮回调
    private static Action tipPanelConfirmEvent;

    /// <summary>
    /// Static field that hides the inherited transform, so inside this class the name refers to it.
    /// </summary>
    private static Transform transform;

    static bool isDontDestroy = false;
    void Awake()
    {
        // The static flag lets only the first instance live. Duplicates from reloaded scenes are
        // destroyed before their Start can overwrite the static panels.
        if(!isDontDestroy)
        {
            isDontDestroy = true;
            DontDestroyOnLoad(gameObject);
            tipMoveItem = new TipCommonMoveItem();
        }
        else
        {
            Destroy(gameObject);
        }
    }

	private void Start()
	{
        // Fills the static field that MoveItemShow reads; the inherited transform property is
        // hidden by it.
        transform = GetComponent<Transform>();
        tipPanel = transform.Find("TipPanel").GetComponent<TipCommonPanel>();
        tipPanel2 = transform.Find("TipPanel2").GetComponent<TipCommonPanel2>();
        tipItem = transform.Find("TipItem").GetComponent<TipCommonItem>();
        tipInputPanel = transform.Find("TipInputPanel").GetComponent<TipCommonInputPanel>();
        weaponMaterialPanel = transform.Find("WeaponMaterialTipPanel").GetComponent<TipCommonWeaponMaterialPanel>();
    }

    //------------------------------------------------------------------- TipPanel
    public static void TipPanelShow(string content, Action action, string btnName = null)
    {
        tipPanel.TipPanelShow(content, action, btnName);
    }

    //------------------------------------------------------------------- TipPanel2
    public static void TipPanel2Show(string content)
    {
        tipPanel2.TipPanelShow(content);
    }

    public static void SetTipPanel2BgTxt(string content)
    {
        tipPanel2.SetTipPanel2BgTxt(content);
    }

    public static void SetTipPanel2ButtonEvent(Action action)
    {
        tipPanel2.SetTipPanel2ButtonEvent(action);
    }

    public static void SetTipPanel2ButtonTxt(string btnTxt)
    {
        tipPanel2.SetTipPanel2ButtonTxt(btnTxt);
    }

    //------------------------------------------------------------------- TipItem
    public static void TipItemShow(string content)
    {
        tipItem.TipItemShow(content);
    }

    //------------------------------------------------------------------- TipInputPanel
    public static void TipInputPanelShow(string content, InputField.ContentType type = InputField.ContentType.Standard, Action<InputField> action = null)
    {
        tipInputPanel.TipInputPanelShow(content, type, action);
    }

    /// <summary>
    /// The third positional argument picks the overload: an int selects this one, which also passes
    /// a length.
    /// </summary>
    public static void TipInputPanelShow(string content, InputField.ContentType type = InputField.ContentType.Standard,int length = 0, Action<InputField> action = null)
    {
        tipInputPanel.TipInputPanelShow(content, type, length, action);
    }

    public static void TipInputPanelHide()
    {
        tipInputPanel.Hide();
    }

    //------------------------------------------------------------------- WeaponMaterialPanel
    public static void WeaponMaterialTipShow(int id, int index, int useNum, string name, Action action)
    {
        weaponMaterialPanel.WeaponMaterialTipShow(id, index, useNum, name, action);
    }

    //------------------------------------------------------------------- MoveItem
    public static void MoveItemShow(string content)
    {
        tipMoveItem.Show(content, transform);
    }

    private void PlaySound(string clip)
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.Play(clip);
        }
    }
}

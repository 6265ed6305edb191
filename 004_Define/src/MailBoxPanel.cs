/*
 * Shows the mailbox screen as a panel driven by the PanelBase lifecycle. OnStart caches the child
 * widgets, wires the back and collect-all buttons and sets up the embedded MailBoxRead, and
 * OnPanelEnter shows the panel and makes sure five list items exist. Each item gets a MailPanel
 * reference back to this panel, and ClickRead opens the reader for a mail ID. Labels come from
 * Multilingual, and Settext is registered with it as a callback.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class MailBoxPanel : PanelBase
{
    Image Ground;
    Text Title;
    GameObject ItemContent;

    Button Btn_Back;
    Button Btn_GotAll;

    MailBoxRead ReadPanel;

    List<MailBoxItem> ItemList;

    public static MailBoxPanel Instance;

    void Awake()
    {
        // Instance points at the most recently awoken panel, so other code can reach it
        // statically.
        Instance = this;
        this.GetComponent<Canvas>().worldCamera = Camera.main;
        LuaManager.Instance.InitLuaTable(GetType().Name);
    }
    public void InitMail()
    {
        Ground = transform.Find("Ground").GetComponent<Image>();
        Title = transform.Find("Ground/Title/Text").GetComponent<Text>();
        ItemContent = transform.Find("Ground/Content/BackGround/Scroll View/Viewport/Content").gameObject;
        Btn_Back = transform.Find("Bottom/Btn_Back").GetComponent<Button>();
        Btn_Back.onClick.AddListener(ClickBack);
        Btn_GotAll = transform.Find("Bottom/Btn_Get").GetComponent<Button>();
        Btn_GotAll.onClick.AddListener(ClickGotAll);
        ReadPanel = transform.Find("ReadPanel").GetComponent<MailBoxRead>();
        ReadPanel.InitRead();
        // ItemList is created here, so OnStart must run before OnPanelEnter calls SetContent.
        ItemList = new List<MailBoxItem>();
    }
    void Settext()
    {
        Title.text = Multilingual.GetLanguage("Mailbox_Title");
        Btn_Back.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Mailbox_Return");
        Btn_GotAll.GetComponentInChildren<Text>().text= Multilingual.GetLanguage("Mailbox_OneKeyToGet");
    }
    void SetContent(int num)
    {
        Debug.Log('a');
        // Items spawned on an earlier entry stay in ItemList and are reused; only the missing
        // ones are spawned.
        for (int i = ItemList.Count; i < num; i++)
        {
            // Example: the first entry spawns five pooled items from the MailBoxItem prefab, while
            // later entries find Count already at 5 and spawn none.
            MailBoxItem newitem = GenericityPool<MailBoxItem>.Instantiate("UI", "MainUIScene", "MailBoxItem", Vector3.one, Quaternion.identity);
            newitem.transform.SetParent(ItemContent.transform);
            // The scale is reset after reparenting because SetParent keeps the world scale by
            // default.
            newitem.transform.localScale = Vector3.one;
            ItemList.Add(newitem);
            newitem.InitMailItem();
            newitem.MailPanel = this;
        }
    }
    void ClickBack()
    {
        SoundManager.instance.Play("btn-click");
        BoothManager.Instance.PanelPop();
    }
    void ClickGotAll()
    {

    }
    public void ClickRead(int ID)
    {
        // The reader is a child object, so it opens over the list without going through
        // BoothManager.
        ReadPanel.ShowUP(ID);
    }
    public void ClickDelete(int ID)
    {
        Debug.Log("Delete" + ID);
    }

    public override void OnStart()
    {
        InitMail();
        Settext();
        Multilingual.RegisterMultilingual(Settext);
    }

    public override void OnPanelEnter()
    {
        this.transform.gameObject.SetActive(true);
        SetContent(5);
    }

    public override void OnPanelPause()
    {
        
    }

    public override void OnPanelResume()
    {
        
    }

    public override void OnPanelExit()
    {
        this.transform.gameObject.SetActive(false);
    }
}

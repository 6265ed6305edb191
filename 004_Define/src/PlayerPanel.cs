/*
 * Shows the player's profile panel and its two popups for changing icon and name. OnStart finds
 * the child widgets, wires the buttons and prepares the icon popup, then fills in the localized
 * labels. OnPanelEnter shows the panel and appends the player's values to those labels. The icon
 * popup reports its choice through ChangeIcon, which updates the shared Static.Player record and
 * notifies the server, while the name popup sends the typed name as a request. Back pops this
 * panel from BoothManager's stack.
 */
using DG.Tweening;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class PlayerPanel : PanelBase
{
    private Text Title;
    private Image Icon;
    private Text Teamname;
    private Text Teamfame;
    private Image TeamLevel;
    private Button Btn_Back;
    private Button Btn_Icon;
    private Button Btn_Name;
    private PlayerItem[] Infomation;
    private PlayerIcon IconPanel;
    private Image IconGround;
    private Image IconChoosen;
    private Text IconTips;
    private Button[] IconArray;
    private Button IconConfirm;
    private Image NamePanel;
    private Image Nameground;
    private Text NameContent;
    private Button NameConfirm;
    private Button NameBack;
    private InputField NameField;
    private void Start()
    {
    }

    /// <summary>
    /// DEBUG SHOWUP PANEL
    /// </summary>
    private void Update()
    {
        // Pressing A rebuilds and shows the panel without going through the panel stack, for
        // testing.
        if (Input.GetKeyDown(KeyCode.A))
        {
            Initplayer();
            Settext();
            this.transform.localScale = Vector3.one;
        }
    }
    public override void OnPanelEnter()
    {
        this.transform.gameObject.SetActive(true);
        // The labels first: Setcontent appends the values to them.
        Settext();
        Setcontent();
    }

    public override void OnPanelExit()
    {
        this.transform.gameObject.SetActive(false);
    }

    public override void OnPanelPause()
    { 
    }

    public override void OnPanelResume()
    {
    }

    public override void OnStart()
    {
        // Initplayer must come first, because Settext writes into the widgets it looks up.
        Initplayer();
        Settext();
    }
    private void Initplayer()
    {
        this.Title = this.transform.Find("Ground/Title/Text").GetComponent<Text>();
        this.Icon = this.transform.Find("Ground/Icon/Image").GetComponent<Image>();
        this.Teamname = this.transform.Find("Ground/Icon/Name").GetComponent<Text>();
        this.TeamLevel = this.transform.Find("Ground/Icon/Level").GetComponent<Image>();
        // The fame text is a child of the level image, not of the icon group.
        this.Teamfame = this.TeamLevel.transform.Find("Text").GetComponent<Text>();
        this.Btn_Back = transform.Find("Ground/Btn_Back").GetComponent<Button>();
        this.Btn_Back.onClick.AddListener(ClickBack);
        this.Btn_Icon = transform.Find("Ground/Btn_Icon").GetComponent<Button>();
        this.Btn_Icon.onClick.AddListener(ClickIcon);
        this.Btn_Name = transform.Find("Ground/Btn_Name").GetComponent<Button>();
        this.Btn_Name.onClick.AddListener(ClickName);
        // Collects every PlayerItem under InfoGround; Settext and Setcontent index this array.
        this.Infomation = transform.Find("Ground/InfoGround").GetComponentsInChildren<PlayerItem>();
        this.IconPanel = this.transform.Find("ChangeIcon").GetComponent<PlayerIcon>();
        IconPanel.InitIconpanel();
        IconPanel.gameObject.SetActive(false);
        // Gives the popup its way back to ChangeIcon.
        IconPanel.parent = this;
        NamePanel = this.transform.Find("ChangeName").GetComponent<Image>();
        Nameground = NamePanel.transform.Find("Ground").GetComponent<Image>();
        NameContent = NamePanel.transform.Find("Ground/Text").GetComponent<Text>();
        NameConfirm = NamePanel.transform.Find("Ground/Btn_Confirm").GetComponent<Button>();
        NameConfirm.onClick.AddListener(ClickNameConfirm);
        NameBack = NamePanel.transform.Find("Ground/Btn_Cancel").GetComponent<Button>();
        NameBack.onClick.AddListener(ClickNameCancel);
        NameField = NamePanel.transform.Find("Ground/InputField").GetComponent<InputField>();
    }
    private void Setcontent()
    {
        this.Teamname.text += Static.Player.Name;
        this.Teamfame.text += "";
        // The icon's sprite is its name with "Icon" added, as the rank panel loads it.
        this.Icon.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", Static.Player.IconPath + "Icon") as Sprite;
        this.TeamLevel.sprite = this.TeamLevel.sprite;
        for (int i = 1; i < Infomation.Length; i++)
        {
            Infomation[i].transform.Find("Content").GetComponent<Text>().text = "";
        }
    }
    private void Settext()
    {
        this.Title.text = Multilingual.GetLanguage("UI_Title_PlayerInfo");
        this.Teamname.text = Multilingual.GetLanguage("Player_Name");
        this.Teamfame.text = Multilingual.GetLanguage("Player_Renown");
        for (int i = 0; i < Infomation.Length; i++)
        {
            // Each row's label key is Player_ plus the row GameObject's name, so a row named Level
            // would read the Player_Level text.
            Infomation[i].transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Player_" + Infomation[i].name);
        }
        this.Btn_Icon.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Icon");
        this.NameContent.text = Multilingual.GetLanguage("UI_Name_Tips");
        this.NameConfirm.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Sure");
        this.NameBack.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Back");
        this.NameField.placeholder.GetComponent<Text>().text = Multilingual.GetLanguage("UI_Name_Input");
    }

    private void ClickBack()
    {
        SoundManager.instance.Play("btn-click");
        // Returns to the previous panel by popping this one off BoothManager's stack.
        BoothManager.Instance.PanelPop();
    }

    private void ClickIcon()
    {
        Debug.Log("Click Icon");
        IconPanel.gameObject.SetActive(true);
        // Activates the popup, then Showup resets its scale and plays the grow-in.
        IconPanel.Showup();
    }
    private void ClickName()
    {
        // Opens the name popup the same way as the icon popup: the outer panel at full scale and
        // its ground tweened from zero to one over 0.3 seconds.
        NamePanel.gameObject.SetActive(true);
        NamePanel.transform.localScale = Vector3.one;
        Nameground.transform.localScale = Vector3.zero;
        Nameground.transform.DOScale(Vector3.one, 0.3f).OnComplete(CheckName);
    }
    private void CheckName()
    {
        NamePanel.transform.localScale = Vector3.one;
    }
    private void CloseName()
    {
        // Hides the name popup by scaling it to zero; it stays active, and ClickName reopens it.
        NamePanel.transform.localScale = Vector3.zero;
    }
    private void ClickNameConfirm()
    {
        // The new name goes as the nickname request (Logic_Name) that NameGround sends; the server checks it.
        DataServerSend.LogicBusinessSend(Encoding.UTF8.GetBytes(NameField.text), DataServerMessage.LogicRequestCode.Logic_Name);
        // The popup closes right after sending; the server's reply is not awaited here.
        CloseName();
    }
    private void ClickNameCancel()
    {
        CloseName();
    }

    public void ChangeIcon(Sprite picked)
    {
        this.Icon.sprite = picked;
        // The picked sprite's name is the icon's name, which the save keeps as IconPath.
        Static.Player.IconPath = picked.name;
        // Tells the server about the change with an Icon_Change request carrying the same sprite
        // name.
        DataServerSend.LogicBusiness(new DataServerMessage.PlayerIconRequest { Code = DataServerMessage.IconControlCode.Icon_Change, Path = picked.name });
    }
}

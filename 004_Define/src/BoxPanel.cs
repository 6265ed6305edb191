/*
 * Drives the treasure-box screen: it reads box state from Static.Shop.Boxlist and lays out six
 * clickable slots (one free box, one hero box and four win boxes), then opens a BoxDetail view for
 * the slot the player taps. Boxlist entry 1 holds the free box's start time, entry 2 is the hero
 * box whose Cost serves as either a win counter or an opened marker, and entries 3 to 6 are the
 * win boxes. Start times are milliseconds added to a fixed base time and compared with XTime.Now
 * to derive countdowns, which are handed to each slot's BoxTime. Init must run before SetText or
 * SetContent, since both use the buttons it looks up. The static BoxCountRecord carries across
 * visits and decides which win boxes are flagged as new.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Newtonsoft.Json;
using UnityEngine.Networking;
using System;
public class BoxPanel : PanelBase {

    private Text Title;
    private Button Btn_back;
    private Image Contain;


    private Button Freebox;
    private Text FreeTimeWord;
    private Button Herobox;

    private Button Box0;
    private Text Box0TimeWord;
    private Button Box1;
    private Text Box1TimeWord;
    private Button Box2;
    private Text Box2TimeWord;
    private Button Box3;
    private Text Box3TimeWord;

    /// <summary>
    /// Slot order fixes the index used everywhere else: 0 is free, 1 is hero, and 2 to 5 are the
    /// win boxes that map to Boxlist entries 3 to 6.
    /// </summary>
    private Button[] Boxes;
    public BoxDetail DetailPanel;
    /// <summary>
    /// Shown by Showcover and hidden by Hidecover, always together with the WaitPanel.
    /// </summary>
    private Image Cover;

    private Tweener TWcontain;
    private Tweener TWdetail;
    private Tweener[] TWarray;

    /// <summary>
    /// Scratch value holding the latest computed remaining seconds, reused by both SetFree and
    /// SetHero.
    /// </summary>
    private float FreeTime;
    /// <summary>
    /// Number of win boxes (Boxlist count minus the three leading entries) at the last
    /// acknowledgement; -1 means not yet recorded. Being static, it outlives this panel instance.
    /// </summary>
    public static int BoxCountRecord = -1;
    /// <summary>
    /// Free box cooldown in minutes; SetFree and ShowRedTips multiply it by 60, so 240 gives 14,400
    /// seconds.
    /// </summary>
    public static int freeBoxCountDown=240;
    /// <summary>
    /// Set in Awake to the panel that woke most recently.
    /// </summary>
    public static BoxPanel Instance;

    public override void OnPanelEnter() {
        transform.gameObject.SetActive(true);
        Contain.transform.localScale = Vector3.zero;
        // Grows the content from zero to full size over 0.3 seconds and hides the cover when the
        // tween completes; Hidecover is also called straight away below.
        Contain.transform.DOScale(Vector3.one, 0.3f).OnComplete(Hidecover);
        SetContent();
        DetailPanel.HideDetail();
        DontDestroyCanvas.Instance.BoxFrom("BoxPanel");
        Hidecover();

    }
    public override void OnPanelExit() {
        // Recording the count on exit means boxes present now are not marked New on the next
        // visit, because the highest win index SetWin receives is Count minus 3.
        BoxCountRecord = Static.Shop.Boxlist.Count - 3;
        transform.gameObject.SetActive(false);
    }
    public override void OnPanelPause() {
        transform.gameObject.SetActive(false);
    }
    public override void OnPanelResume() {
        transform.gameObject.SetActive(true);
        DetailPanel.HideDetail();
        Contain.transform.localScale = Vector3.zero;
        Contain.transform.DOScale(Vector3.one, 0.3f);
        Hidecover();
        SetContent();
        DetailPanel.HideDetail();
        // Keeps the hero button and its tip in line with the current Cost of Boxlist entry 2.
        CheckHeroBoxOpened();
    }

    private void Awake() {
        transform.GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
        transform.GetComponent<Canvas>().worldCamera = Camera.main;
        Instance = this;
    }
    /// <summary>
    /// Init has to run first because SetText writes to the Text and Button fields it looks up.
    /// </summary>
    public override void OnStart() {
        Init();
        SetText();
        Multilingual.RegisterMultilingual(SetText);//注册多语言功能
        // Hidden only once SetText has reached the detail's button labels.
        DetailPanel.transform.parent.gameObject.SetActive(false);
    }

    private void Init() {
        // Uses the class name as the table key.
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        Title = transform.Find("Ground/Title/Text").GetComponent<Text>();
        Btn_back = transform.Find("Ground/Btn_back").GetComponent<Button>();
        Btn_back.onClick.AddListener(Clickback);

        Contain = transform.Find("Ground").GetComponent<Image>();

        DetailPanel = transform.Find("Detail/Ground").GetComponent<BoxDetail>();

        DetailPanel.InitDetail();
        DetailPanel.panel = this;

        Freebox = transform.Find("Ground/Contain/FreeSupply/Image").GetComponent<Button>();
        Freebox.GetComponentInChildren<BoxTime>().InitTimeWord();
        Herobox = transform.Find("Ground/Contain/HeroSupply/Image").GetComponent<Button>();
        Box0 = transform.Find("Ground/Contain/WinSupply0/Image").GetComponent<Button>();
        Box0.GetComponentInChildren<BoxTime>().InitTimeWord(); ;
        Box1 = transform.Find("Ground/Contain/WinSupply1/Image").GetComponent<Button>();
        Box1.GetComponentInChildren<BoxTime>().InitTimeWord();
        Box2 = transform.Find("Ground/Contain/WinSupply2/Image").GetComponent<Button>();
        Box2.GetComponentInChildren<BoxTime>().InitTimeWord();
        Box3 = transform.Find("Ground/Contain/WinSupply3/Image").GetComponent<Button>();
        Box3.GetComponentInChildren<BoxTime>().InitTimeWord();


        Boxes = new Button[] { Freebox, Herobox, Box0, Box1, Box2, Box3 };


        for (int i = 0; i < Boxes.Length; i++) {
            // Copying the loop variable gives each listener its own index; capturing i directly
            // would make every click see the final value 6 and index past the array.
            int index = i;
            Boxes[index].onClick.AddListener(() => { Clickbox(index); });
        }
        Cover = transform.Find("Cover").GetComponent<Image>();

        // Only the first Init after startup seeds the record, so all win boxes present at that
        // point start without the New flag.
        if (BoxCountRecord == -1)//第一次进入时
        {
            BoxCountRecord = Static.Shop.Boxlist.Count - 3;
        }
    }

    /// <summary>
    /// A Cost below zero is the marker SetHero sets while the hero box is inside its 24-hour
    /// window; the button is then disabled and the localized opened tip is shown beside it.
    /// </summary>
    private void CheckHeroBoxOpened() {
        if (Static.Shop.Boxlist[2].Cost < 0) {
            Boxes[1].interactable = false;
            Transform Tips = Boxes[1].transform.parent.Find("Tips");
            Tips.gameObject.SetActive(true);
            Tips.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Box_Heroopened");
        }
        else {
            Boxes[1].interactable = true;
            Transform Tips = Boxes[1].transform.parent.Find("Tips");
            Tips.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Builds one reusable tween: auto-kill is off and it starts paused so it can be replayed. It
    /// shows the cover when played and hides it when done. SetRelative makes the target relative to
    /// the zero scale set just above.
    /// </summary>
    private void InitTween() {
        Contain.transform.localScale = Vector3.zero;
        DetailPanel.transform.localScale = Vector3.zero;

        TWcontain = Contain.transform.DOScale(Vector3.one, 0.3f).SetRelative();
        TWarray = new Tweener[1] { TWcontain };
        for (int i = 0; i < TWarray.Length; i++) {
            TWarray[i].SetAutoKill(false);
            TWarray[i].Pause();
            TWarray[i].OnPlay(Showcover);
            TWarray[i].OnComplete(Hidecover);
            TWarray[i].OnStepComplete(Hidecover);
        }
    }

    public void Showcover() {
        WaitPanel.Show();
        Cover.gameObject.SetActive(true);
    }
    public void Hidecover() {
        WaitPanel.Hide();
        Cover.gameObject.SetActive(false);
    }


    /// <summary>
    /// Refreshes all six slots from Boxlist; runs on both enter and resume.
    /// </summary>
    public  void SetContent() {
        for (int i = 0; i < Boxes.Length; i++) {
            int c = i;
            SetContain(c);
        }
    }

    /// <summary>
    /// Registered for language changes in OnStart. The win slot names written here are replaced by
    /// SetWin whenever SetContent runs.
    /// </summary>
    public  void SetText() {
        Title.text = Multilingual.GetLanguage("UI_Title_Box");
        DetailPanel.Settext();
        Box0.transform.Find("Name").GetComponent<Text>().text=Multilingual.GetLanguage("Box_Win");
        Box1.transform.Find("Name").GetComponent<Text>().text = Multilingual.GetLanguage("Box_Win");
        Box2.transform.Find("Name").GetComponent<Text>().text = Multilingual.GetLanguage("Box_Win");
        Box3.transform.Find("Name").GetComponent<Text>().text = Multilingual.GetLanguage("Box_Win");
        Freebox.transform.Find("Name").GetComponent<Text>().text = Multilingual.GetLanguage("Box_Free");
        Herobox.transform.Find("Name").GetComponent<Text>().text = Multilingual.GetLanguage("Box_Heroname");
        Herobox.transform.parent.Find("Tips/Text").GetComponent<Text>().text = Multilingual.GetLanguage("Box_Heroopened");
    }
    /// <summary>
    /// Win slot num reads Boxlist entry num+1 and passes num-1 as index, which SetWin turns back
    /// into entry index+2; for num 2 that is entry 3 with index 1. The Count check requires at
    /// least num+2 entries, and a missing or null entry shows the slot as empty with starttime -1.
    /// </summary>
    private void SetContain(int num) {
        if (num == 0) {
            SetFree(Boxes[0].gameObject);
        }
        else if (num == 1) {
            SetHero(Boxes[1].gameObject);
        }
        else if (Static.Shop.Boxlist.Count >=num+ 2)
        {
            if (Static.Shop.Boxlist[num + 1] != null)
            {
                // BoxID minus 2 gives the quality level SetWin expects, which is 1 to 3 for a real
                // box.
                int Level = Static.Shop.Boxlist[num + 1].BoxID - 2;
                long starttime = Static.Shop.Boxlist[num + 1].StartTime;
                SetWin(Boxes[num].gameObject, Level, starttime, num-1);
            }
            else
            {
                SetWin(Boxes[num].gameObject, 0, -1, 0);
            }
        }
        else {
            SetWin(Boxes[num].gameObject, 0, -1,0);
        }
    }
    private void SetFree(GameObject free) {
        free.transform.Find("Image").GetComponent<Image>().sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "Treasure_Time") as Sprite;

        // StartTime is in milliseconds; multiplying by 10,000 converts it to TimeSpan ticks added
        // to a fixed base, and subtracting from XTime.Now gives elapsed seconds. For example,
        // 14,000 seconds elapsed leaves 60*240-14,000 = 400 seconds.
        float subSecond = (float)(XTime.Now - (new DateTime(1970, 1, 1, 8, 0, 0) + new TimeSpan(Static.Shop.Boxlist[1].StartTime * 10000))).TotalSeconds;
        FreeTime = 60 * freeBoxCountDown - subSecond;
        BoxTime tempTime =Freebox.GetComponentInChildren<BoxTime>();
        tempTime.IFstarted = true;
        tempTime.AllTime = FreeTime;
        // Zero or less means the free box is ready, so its red tip is shown.
        if (FreeTime <= 0) {
            free.transform.Find("RedTips").gameObject.SetActive(true);
        }
        else {
            free.transform.Find("RedTips").gameObject.SetActive(false);
        }
    }
    private void SetHero(GameObject hero) {
        hero.transform.Find("Image").GetComponent<Image>().sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "Treasure_Hero") as Sprite;

        // Same elapsed-time calculation against the hero entry, with a 24-hour (86,400 second)
        // window.
        float subSecond = (float)(XTime.Now - (new DateTime(1970, 1, 1, 8, 0, 0) + new TimeSpan(Static.Shop.Boxlist[2].StartTime * 10000))).TotalSeconds;
        FreeTime = 24 * 60 * 60 - subSecond;

        // Cost is rewritten in place: -10 marks the box as opened while the window runs. Once the
        // window has passed, a negative value is reset to 0 so win counting starts again, and a
        // non-negative Cost is left as it is.
        if (FreeTime > 0) {
            Static.Shop.Boxlist[2].Cost = -10;
        }
        else {
            if (Static.Shop.Boxlist[2].Cost < 0) Static.Shop.Boxlist[2].Cost = 0;
        }

        if (Static.Shop.Boxlist[2].Cost < 0) {

            hero.transform.Find("Text").GetComponent<Text>().text = 10 + "/10 " + Multilingual.GetLanguage("Box_Wins");
            hero.transform.parent.Find("Tips").gameObject.SetActive(true);
            hero.transform.Find("RedTips").gameObject.SetActive(false);
            BoxTime tempTime = Herobox.GetComponentInChildren<BoxTime>();
            tempTime.InitTimeWord();
            tempTime.IFstarted = true;
            tempTime.AllTime = FreeTime;
        }
        else {
            // Otherwise Cost is the win count toward 10; at 10 or more the label is capped at
            // 10/10 and the red tip shows the box can be opened.
            if (Static.Shop.Boxlist[2].Cost < 10) {
                hero.transform.Find("Text").GetComponent<Text>().text = Static.Shop.Boxlist[2].Cost + "/10 " + Multilingual.GetLanguage("Box_Wins");
                hero.transform.Find("RedTips").gameObject.SetActive(false);
            }
            else if (Static.Shop.Boxlist[2].Cost >= 10) {
                hero.transform.Find("Text").GetComponent<Text>().text = 10 + "/10 " + Multilingual.GetLanguage("Box_Wins");
                hero.transform.Find("RedTips").gameObject.SetActive(true);
            }

        }

        CheckHeroBoxOpened();
    }
    /// <summary>
    /// Level 0 shows the empty look, 1 to 3 load the matching sprite and name, and other values
    /// only log an error. A starttime below 0 leaves the lock, watch and timer untouched; 0 means
    /// not started, so the timer holds the full BoxLevel minutes; above 0 means unlocking, with the
    /// remainder counting down.
    /// </summary>
    private void SetWin(GameObject win, int Level,long starttime,int index=0) {
        Image image= win.transform.Find("Image").GetComponent<Image>();
        image.gameObject.SetActive(true);
        Image Empty = win.transform.Find("Empty").GetComponent<Image>();
        Empty.gameObject.SetActive(true);
        Text text= win.transform.Find("Text").GetComponent<Text>();
        text.gameObject.SetActive(true);
        Text name = win.transform.Find("Name").GetComponent<Text>();

        win.transform.Find("RedTips").gameObject.SetActive(false);

        // Example: with BoxCountRecord at 1 and a fifth Boxlist entry present, the slot with index
        // 2 shows New.
        if (index > BoxCountRecord) {
            win.transform.Find("New").gameObject.SetActive(true);
        } else {
            win.transform.Find("New").gameObject.SetActive(false);
        }

        // The red point is only switched on here; ClearRedPoints switches it off.
        if (Level!=0&&!IsUnlocking()) {
            win.transform.Find("RedPoint").gameObject.SetActive(true);
        }

        if (Level == 0) {
            image.transform.localScale= Vector3.zero;
            Empty.transform.localScale = Vector3.one;
            text.transform.localScale = Vector3.zero;
            name.text =string.Empty;
        } else if (Level >= 1 && Level <= 3) {
            image.transform.localScale = Vector3.one;
            image.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "Treasure_0" + Level) as Sprite;
            Empty.transform.localScale = Vector3.zero;
            text.transform.localScale = Vector3.one;
            name.text = Multilingual.GetLanguage("Box_Name" + Level);
        }else {
            Debug.LogError("宝箱品质错误");
        }

        if (starttime < 0) {
            Debug.Log("无事发生");
        }
        else if(starttime == 0) {
            Debug.Log("starttime == 0");
            win.transform.Find("Text/Lock").GetComponent<Image>().gameObject.SetActive(true);
            win.transform.Find("Text/Watch").GetComponent<Image>().gameObject.SetActive(false);
            BoxTime tempTime = win.GetComponentInChildren<BoxTime>();
            tempTime.IFstarted = false;
            // index+2 is the same Boxlist entry SetContain read, so BoxLevel is the unlock time in
            // minutes.
            tempTime.AllTime = Static.Shop.Boxlist[index+2].BoxLevel * 60;
        } else if (starttime >= 0) {
            win.transform.Find("Text/Watch").GetComponent<Image>().gameObject.SetActive(true);
            win.transform.Find("Text/Lock").GetComponent<Image>().gameObject.SetActive(false);
            float subSecond = (float)(XTime.Now - (new DateTime(1970, 1, 1, 8, 0, 0) + new TimeSpan(starttime * 10000))).TotalSeconds;
            BoxTime tempTime = win.GetComponentInChildren<BoxTime>();
            tempTime.IFstarted = true;
            // Remaining seconds: for example, BoxLevel 30 with 600 seconds elapsed leaves 1,200.
            // Zero or less lights the red tip.
            tempTime.AllTime = Static.Shop.Boxlist[index+2].BoxLevel * 60- subSecond;
            if (tempTime.AllTime <= 0) {
                win.transform.Find("RedTips").gameObject.SetActive(true);
            }
        }
    }

    private void Clickbox(int num) {
        SoundManager.instance.Play("btn-click");
        //记录了上次的确认宝箱
        Boxes[num].transform.Find("New").gameObject.SetActive(false);
        BoxCountRecord = Static.Shop.Boxlist.Count - 3;
        DetailPanel.transform.parent.gameObject.SetActive(true);
        // The detail view receives the slot index as text: 0 is free, 1 is hero, and 2 to 5 are
        // win boxes.
        DetailPanel.ShowUp(num.ToString());
    }

    public void Clickback() {
        SoundManager.instance.Play("btn-click");
        BoothManager.Instance.PanelPop();
    }
    /// <summary>
    /// Static check that needs no panel instance. It returns true as soon as the hero box has 10
    /// wins, the free box cooldown is over, or a started win box has used up its time. Failing
    /// those, it still returns true when at least one win box exists (Count of 4 or more) but none
    /// is unlocking.
    /// </summary>
    public static bool ShowRedTips() {
        if (Static.Shop.Boxlist[2].Cost >= 10) {
            Debug.LogError("英雄宝箱可开启");
            return true;
        }
        // The cast to long drops fractional seconds before the comparison.
        float subSecond = (long)(XTime.Now - (new DateTime(1970, 1, 1, 8, 0, 0) + new TimeSpan(Static.Shop.Boxlist[1].StartTime * 10000))).TotalSeconds;
        if (60 * freeBoxCountDown - subSecond <= 0)
        {
            Debug.LogError("免费宝箱可开启");
            return true;
        }

        bool haveFreeBox = false;

        for (int i = 3; i <= 6; i++) {
            if (Static.Shop.Boxlist.Count > i) {
                if (Static.Shop.Boxlist[i] != null)
                {
                    if (Static.Shop.Boxlist[i].StartTime > 0) {
                        haveFreeBox = true;//有正在开启的宝箱
                        float ticksecond = (long)(XTime.Now - (new DateTime(1970, 1, 1, 8, 0, 0) + new TimeSpan(Static.Shop.Boxlist[i].StartTime * 10000))).TotalSeconds;
                        float etaSecond = 60 * Static.Shop.Boxlist[i].BoxLevel - ticksecond;
                        if (etaSecond <= 0) { return true; }
                    }

                }
            }
        }

        if (Static.Shop.Boxlist.Count >= 4 && !haveFreeBox) {
            Debug.LogError("有胜利宝箱 但没有正在解锁的宝箱"+Static.Shop.Boxlist.Count);
            
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same scan as the first half of ShowRedTips: true when any of Boxlist entries 3 to 6 exists,
    /// is non-null and has a positive StartTime.
    /// </summary>
    private bool IsUnlocking() {
        bool haveFreeBox = false;

        for (int i = 3; i <= 6; i++) {
            if (Static.Shop.Boxlist.Count > i) {
                if (Static.Shop.Boxlist[i] != null) {
                    if (Static.Shop.Boxlist[i].StartTime > 0) {
                        haveFreeBox = true;//有正在开启的宝箱

                    }

                }
            }
        }

        return haveFreeBox;
    }

    /// <summary>
    /// Only the four win slots, Boxes 2 to 5, carry a RedPoint.
    /// </summary>
    public void ClearRedPoints()
    {
            for (int j = 2; j < 6; j++)
            {
                Boxes[j].transform.Find("RedPoint").gameObject.SetActive(false);
            }
    }
}

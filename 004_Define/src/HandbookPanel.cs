/*
 * Runs a handbook panel under the PanelBase lifecycle. OnStart calls Init, which looks up the UI,
 * wires the type and kind buttons and selects the first of each. Settext then fills the localized
 * labels, and it runs again whenever the language changes. Picking a type reads that type's
 * "Learn_Title_" entry, which holds a label and a kind count separated by '|'. The count decides
 * how many kind buttons show, and the shown text is looked up from the chosen type and kind.
 * OnPanelEnter animates the panel in and depends on fields that Init sets, so OnStart must run
 * before the panel is entered.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;




public class HandbookPanel : PanelBase
{
    ///UI TEXT
    Text Title;

    ///UI BUTTON
    Button[] Typebtns;
    Button[] Kindbtns;
    Text Content;
    Button Btn_back;
    Button Btn_Guidence;

    Image Ground;
    GameObject Bottom;

    ///TWEENER
    public Tweener TWground,TWbottom;
    Tweener[] TWarray;
    Image Cover;

    string choosentype;
    string choosenkind;
    string Type;
    string Kind;

    public override void OnPanelEnter()
    {
        this.transform.gameObject.SetActive(true);
        
        
        Ground.transform.localScale =Vector3.zero;
        Ground.transform.DOScale(Vector3.one,0.3f);
        // The bar starts 180 units below its current spot and tweens to BottomTarget's local
        // position over 0.3 s, so its end point doesn't depend on where it started; elastic
        // scrolling comes back only once it arrives.
        Bottom.transform.localPosition+=new Vector3(0,-180f,0);
        Vector3 BottomOriPosition =this.transform.Find("BottomTarget").transform.localPosition;
        Bottom.transform.DOLocalMove(BottomOriPosition,0.3f).OnComplete(SetScrollstop); 
        HideCover();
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
        Init();
        Settext();
        
        Multilingual.RegisterMultilingual(Settext);
    }
    void Awake()
    {
        ///autoset
        this.transform.GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
        this.transform.GetComponent<Canvas>().worldCamera = Camera.main;
    }
    void Start()
    {
    }

    void Init()
    {
        LuaManager.Instance.InitLuaTable(GetType().Name);

        Title = transform.Find("Ground/Title/Text").GetComponent<Text>();
        Ground = transform.Find("Ground").GetComponent<Image>();
        Content = transform.Find("Ground/Contain/Content/Text").GetComponent<Text>();


        Typebtns = transform.Find("Ground/Contain/Type").GetComponentsInChildren<Button>();
        for (int i = 0; i < Typebtns.Length; i++)
        {
            // Each closure gets its own copy of the index; capturing i directly would give every
            // listener the loop's final value.
            var temp = i;
            Typebtns[i].onClick.AddListener(delegate { Clicktype(temp); });
            Typebtns[i].onClick.AddListener(delegate{SoundManager.instance.Play("learnUI_pickLeft");});
        }
        

        Kindbtns = transform.Find("Ground/Contain/Kind").GetComponentsInChildren<Button>();
        for (int i = 0; i < Kindbtns.Length; i++)
        {
            var temp = i;
            Kindbtns[i].onClick.AddListener(delegate { Clickkind(temp); });
            Kindbtns[i].onClick.AddListener(delegate{SoundManager.instance.Play("learnUI_pickTop");});
        }
        Bottom = transform.Find("Bottom").gameObject;

        Btn_back = transform.Find("Bottom/Btn_Back").GetComponent<Button>();
        Btn_back.onClick.AddListener(ClickBack);
        Btn_Guidence = transform.Find("Bottom/Btn_Guide").GetComponent<Button>();
        Btn_Guidence.onClick.AddListener(ClickGuidence);
        Cover = transform.Find("Cover").GetComponent<Image>();

        // If the first type has kinds, Clicktype(0) already selects kind 0; the extra Clickkind(0)
        // also runs when it has none. Both calls need at least one type button and one kind
        // button.
        Clicktype(0);
        Clickkind(0);
        Debug.Log("Init");
    }

    /// <summary>
    /// Builds the two entry tweens paused and not auto-killed so they can be replayed; the cover
    /// shows when one plays and hides when a step completes.
    /// </summary>
    void InitTween()
    {
        Ground.transform.localScale =Vector3.zero;
        Bottom.transform.localPosition +=new Vector3(0,-160,0);
        TWground = Ground.transform.DOScale(Vector3.one,0.3f).SetRelative();
        TWbottom = Bottom.transform.DOLocalMoveY(160f,0.3f).SetRelative();
        TWarray =new Tweener[]{TWground,TWbottom};
        for (int i = 0; i < TWarray.Length; i++)
        {
            // SetAutoKill(false) keeps each tween alive after it finishes, and Pause stops it from
            // running as soon as it is created.
            TWarray[i].SetAutoKill(false).Pause().OnPlay(ShowCover).OnStepComplete(HideCover);
        }
    }
    void ShowCover()
    {
        WaitPanel.Show();
        Cover.gameObject.SetActive(true);
    }
    void HideCover()
    {
        WaitPanel.Hide();
        Cover.gameObject.SetActive(false);    
    }
    void Settext()
    {
        Title.text = Multilingual.GetLanguage("UI_Title_Handbook");
        transform.Find("Bottom/Btn_Back/Text").GetComponent<Text>().text = Multilingual.GetLanguage("Btn_Back");
        transform.Find("Bottom/Btn_Guide/Text").GetComponent<Text>().text = Multilingual.GetLanguage("Btn_Tutorials");

        for (int i = 0; i < Typebtns.Length; i++)
        {
            var temp = i;
            // The type key is the name of the button's parent object, not of the button.
            var sortkey = Typebtns[temp].transform.parent.name;

            // Part 0 of the '|'-separated entry is the label, so an entry "Name|3" shows "Name".
            Typebtns[i].transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Learn_Title_" + sortkey).Split('|')[0] ;
        }

        Showcontent();
    }

    void Showcontent()
    {
        // The key is built from both selections: Type "A" with Kind "2" reads "Learn_A_2_Content".
        Content.text =Multilingual.GetLanguage("Learn_" + Type + "_" + Kind + "_Content");
    }

    void ClickBack()
    {
        SoundManager.instance.Play("btn-click");
        SetScrollMove();
        BoothManager.Instance.PanelPop();
    }
    void ClickGuidence()
    {
        SoundManager.instance.Play("btn-click");
        MySceneManager.LoadScene("Novice");
    }

    void Clicktype(int num)
    {
        choosentype = ""+num;
        Image tempimage = null;
        for (int i = 0; i < Typebtns.Length; i++)
        {
            var temp = i;
            tempimage = Typebtns[temp].transform.Find("Mark").GetComponent<Image>();
            tempimage.gameObject.SetActive(false);
        }
        Typebtns[num].transform.Find("Mark").GetComponent<Image>().gameObject.SetActive(true);
        var sortkey = Typebtns[num].transform.parent.name;
        Type =sortkey;
        // Part 1 of the entry is parsed as the kind count, so the entry must contain '|' followed
        // by an integer or this line throws.
        int temptype =int.Parse(Multilingual.GetLanguage("Learn_Title_" + sortkey).Split('|')[1]);
        if (temptype>0)
        {
            Debug.LogError("Kinds"+temptype);
            // The first count buttons get their parents activated, their scale reset to one
            // (undoing a zero scale left by a kindless type), and labels from
            // "Learn_<type>_<index>".
            for (int i = 0; i < temptype; i++)
            {
                
                var temp = i;
                Kindbtns[temp].transform.parent.gameObject.SetActive(true);
                Kindbtns[temp].transform.localScale = Vector3.one;
                Kindbtns[temp].transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Learn_" + sortkey + "_" + temp);
            }
            // The rest are hidden by parent; with 5 buttons and a count of 3, indices 3 and 4 are
            // deactivated.
            for (int i = temptype; i < Kindbtns.Length; i++)
            {
                var temp = i;
                Kindbtns[temp].transform.parent.gameObject.SetActive(false);
                Debug.Log(Kindbtns[temp].gameObject.activeSelf);
            }
            Clickkind(0);
        }
        else
        {
            // With no kinds, Kind falls back to "0" and the buttons are scaled to zero rather than
            // deactivated, so their parents keep whatever active state they had.
            Kind = "0";
            for (int i = 0; i < Kindbtns.Length; i++)
            {
                var temp = i;
                Kindbtns[temp].transform.localScale =Vector3.zero;
            }
            Showcontent();
        }
        // Resets the kind list's scroll content to the origin so a new type starts the list at the
        // top.
        var scroll = transform.Find("Ground/Contain/Kind/Scroll View").GetComponent<ScrollRect>();
        scroll.content.localPosition = new Vector3();
    }
    /// <summary>
    /// Resets every kind button's mark and text colour, then highlights the chosen one; num must
    /// index an existing button.
    /// </summary>
    void Clickkind(int num)
    {
        choosenkind = ""+num;
        for (int i = 0; i < Kindbtns.Length; i++)
        {
            Kindbtns[i].transform.Find("Mark").GetComponent<Image>().gameObject.SetActive(false);
            Kindbtns[i].transform.Find("Text").GetComponent<Text>().color = new Color32(123,62,9,255); 
            Debug.Log("ChangeColor");
        }
        Kindbtns[num].transform.Find("Mark").GetComponent<Image>().gameObject.SetActive(true);
        Kindbtns[num].transform.Find("Text").GetComponent<Text>().color = new Color32(6,149,72,255);
        Kind =""+num;
        
        Showcontent();
    }
    /// <summary>
    /// Runs when the entry tween completes and gives the type list elastic scrolling with inertia.
    /// </summary>
    void SetScrollstop()
    {
        var scroll = transform.Find("Ground/Contain/Type/Scroll View").GetComponent<ScrollRect>();
        scroll.movementType = ScrollRect.MovementType.Elastic;
        scroll.inertia = true;
    }
    /// <summary>
    /// Runs on back before the panel is popped, switching the type list to unrestricted movement
    /// with no inertia.
    /// </summary>
    void SetScrollMove()
    {
        var scroll = transform.Find("Ground/Contain/Type/Scroll View").GetComponent<ScrollRect>();
        scroll.movementType = ScrollRect.MovementType.Unrestricted;
        
        scroll.inertia = false;
    }
}

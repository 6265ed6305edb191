/*
 * Shows the rewards from opening a box as a list of item cells. OnStart finds the UI and sets
 * localized texts, then re-sets them whenever the language changes. Msg must be set before
 * Setcontent runs. Setcontent merges countable rewards into totals and keeps unique ones as
 * separate entries, then rebuilds one BoxResultItem per entry under Content. Confirm plays a sound
 * and pops the panel.
 */
using System;
using System.Collections.Generic;

using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;




public class BoxResultPanel : PanelBase
{
    private Text Title;
    private Button Confirm;
    private GameObject Content;

    private List<string> msglist;
    List<BoxResultItem> ItemList;
    List<AllInfoProto.ShopThing> Things;
    public AllInfoProto.PropList Msg;
    public static BoxResultPanel Instance;
    /// <summary>
    /// Totals for merged rewards: slots 0 to 6 hold prop IDs 1 to 7, slot 7 energy, slot 8 gold
    /// coins and slot 9 rubies.
    /// </summary>
    int[] contantnum=new int[10];
    void Awake()
    {
        // Holds the most recently awakened panel.
        Instance = this;
        // A canvas in camera space needs a camera to render, so the main camera is used.
        GetComponent<Canvas>().worldCamera = Camera.main;

        string LuaName = GetType().Name;
        LuaManager.Instance.InitLuaTable(LuaName);
    }
    void Start()
    {
    }
    private void Init()
    {
        Title = this.transform.Find("BoxResult/Title").GetComponent<Text>();
        Confirm = this.transform.Find("BoxResult/Btn_Confirm").GetComponent<Button>();
        Confirm.onClick.AddListener(ClickConfirm);
        Content = this.transform.Find("BoxResult/Content").gameObject;

        ItemList = new List<BoxResultItem>();
        // The lists are created here, so SetNewList needs OnStart to have run first.
        Things = new List<AllInfoProto.ShopThing>();
    }
    private void SetText()
    {
        Title.text = Multilingual.GetLanguage("Box_Resultname");
        Confirm.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Sure");
    }
    private void ClickConfirm()
    {
        SoundManager.instance.Play("btn-sure");
        BoothManager.Instance.PanelPop();
    }

    public override void OnStart()
    {
        this.Init();
        this.SetText();
        // SetText is registered so the title and button text follow later language changes.
        Multilingual.RegisterMultilingual(SetText);
    }
    public override void OnPanelEnter()
    {
        gameObject.SetActive(true);
    }
    public override void OnPanelPause()
    {
    }
    public override void OnPanelResume()
    {
    }
    public override void OnPanelExit()
    {
        gameObject.SetActive(false);
    }

    public void Setcontent()
    {
        Debug.Log("尝试实例化宝箱内容");
        SetNewList();
    }

    void SetNewList()
    {
        // Totals are zeroed so a previous result doesn't add into this one.
        for (int i = 0; i < contantnum.Length; i++)
        {
            contantnum[i] = 0;
        }
        Debug.Log("物品展示界面共收到消息："+ Msg.things.Count);
        if (Things.Count > 0)
        {
            Things.Clear();
        }
        for (int i = 0; i < Msg.things.Count; i++)
        {
            AllInfoProto.ShopThing thing = (Msg.things[i]);
            switch (thing.Kind)
            {
                case AllInfoProto.PropKind.PROP:
                    // Prop ID n adds into slot n-1, so ID 3 with Num 2 adds 2 to slot 2. An ID
                    // below 1 or above 10 throws.
                    contantnum[thing.ID-1] += thing.Num;
                    break;
                case AllInfoProto.PropKind.FAME:
                    break;
                case AllInfoProto.PropKind.BOX:
                    break;
                case AllInfoProto.PropKind.HERO:
                    // Heroes, towers, skins, weapons and titles are each distinct, so they stay as
                    // separate entries.
                    Things.Add(thing);
                    break;
                case AllInfoProto.PropKind.TOWER:
                    Things.Add(thing);
                    break;
                case AllInfoProto.PropKind.SUPPLY:
                    break;
                case AllInfoProto.PropKind.COLORING:
                    break;
                case AllInfoProto.PropKind.SKIN:
                    Things.Add(thing);
                    break;
                case AllInfoProto.PropKind.WEAPON:
                    Things.Add(thing);
                    break;
                case AllInfoProto.PropKind.TITLE:
                    Things.Add(thing);
                    break;
                case AllInfoProto.PropKind.SHOPLIST:
                    break;
                case AllInfoProto.PropKind.GOLDCOIN:
                    contantnum[8] += thing.Num;
                    break;
                case AllInfoProto.PropKind.RUBY:
                    contantnum[9] += thing.Num;
                    break;
                case AllInfoProto.PropKind.HONOR:
                    break;
                case AllInfoProto.PropKind.SUPPLY_BOX:
                    break;
                case AllInfoProto.PropKind.TALENT:
                    break;
                case AllInfoProto.PropKind.AD:
                    break;
                case AllInfoProto.PropKind.ENERGY:
                    contantnum[7] += thing.Num;
                    break;
            }
        }
        // Merged totals are added after the separate entries, in slot order. Gold entries of 100
        // and 50 become one GOLDCOIN entry with Num 150.
        for(int i=0;i<contantnum.Length;i++)
        {
            if(contantnum[i]>0)
            {
                // Slots 0 to 6 turn back into prop IDs by adding one.
                if (i >= 0 & i < 7)
                {
                    Things.Add(ContantItems(AllInfoProto.PropKind.PROP, i + 1, contantnum[i]));
                }else if(i==7)
                {
                    // ID 0 is used for currencies because BoxResultItem reads only Num for these
                    // kinds.
                    Things.Add(ContantItems(AllInfoProto.PropKind.ENERGY, 0, contantnum[i]));
                }else if(i==8)
                {
                    Things.Add(ContantItems(AllInfoProto.PropKind.GOLDCOIN, 0, contantnum[i]));
                }else if(i==9)
                {
                    Things.Add(ContantItems(AllInfoProto.PropKind.RUBY, 0, contantnum[i]));
                }
            }
        }
        CreatItems();
    }

    /// <summary>
    /// Builds an entry with only Kind, ID and Num set, for the merged totals.
    /// </summary>
    AllInfoProto.ShopThing ContantItems(AllInfoProto.PropKind kind, int id, int num)
    {
        AllInfoProto.ShopThing newthing = new AllInfoProto.ShopThing()
        {
            Kind = kind,
            ID = id,
            Num = num
        };
        return newthing;
    }

    void CreatItems()
    {
        // Old cells are removed before new ones are built, so repeated calls don't stack results.
        ClearItems();
        if (Things != null && Things.Count >= 1)
        {
            for (int i = 0; i < Things.Count; i++)
            {
                // SetParent keeps the world transform, so scale and depth are reset to fit the
                // Content layout.
                BoxResultItem recordone = GenericityPool<BoxResultItem>.Instantiate("UI", "MainUIScene", "BoxResultItem", Vector3.one, Quaternion.identity);
                recordone.transform.SetParent(Content.transform);
                recordone.transform.localScale = Vector3.one;
                recordone.transform.localPosition = new Vector3(recordone.transform.localPosition.x, recordone.transform.localPosition.y, 0);
                // Every cell shares the same list and gets its own index, so cell i shows
                // Things[i].
                recordone.Msg = Things;
                recordone.ShowingNumber = i;
                // Init must precede Showitem, since Showitem writes to the elements Init finds.
                recordone.Init();
                recordone.Showitem();
            }
        }
        else
        {

        }
    }

    private void ClearItems()
    {
        Debug.Log("ClearItems");
        // Finds cells anywhere under the panel, skipping inactive ones. They are destroyed rather
        // than returned to the pool.
        BoxResultItem[] items = transform.GetComponentsInChildren<BoxResultItem>();
        if (items.Length >= 1)
        {
            for (int i = 0; i < items.Length; i++)
            {
                GameObject.Destroy(items[i].gameObject);
            }
        }
        else
        {

        }
        items = null;
    }
}

/*
 * Drives a server-selection panel: server data handed in through the static PutServers is split
 * into left-hand page buttons, and clicking one fills up to 50 ServerItem rows on the right. Awake
 * builds the UI once (InitServer, then InitListBtnsContent) and selects a default list through
 * InitChoosen, and ShowUp replays the opening tween and reselects. Click handlers index
 * ServersListItems: 0 and 1 are the two fixed buttons, and 2 onward are the generated pages.
 * Choosing a server either closes the panel, if it is already the last-login server, or starts a
 * login request while a cover blocks input for up to three seconds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DataServerMessage;

public class ServerPanel : MonoBehaviour
{
    Image Ground;
    Text Title;
    Button Btn_Close, Btn_Refresh;
    public List<GameObject> Examples;
    /// <summary>
    /// Server entries in display order, read by startIndex plus row and by each entry's
    /// value.IsPush. It is static, so it outlives any one panel instance and can be filled before
    /// one exists.
    /// </summary>
    public static List<DataServerMap.DatasEntry> serversList=null;
    /// <summary>
    /// Lookup by server key for Name, IsNew and State. Every key that is shown must be present,
    /// because SetItemContent indexes it directly.
    /// </summary>
    static Dictionary<string, DataServer> serversDictionary = null;
    public StartPanel panel;
    Text UsedServer, RecommendServer;//按钮文本
    Text ContentTitle;//内容文本

    GameObject ListBtnsContent;//左侧按钮父物体

    GameObject ServerContent;//右侧内容父物体
    /// <summary>
    /// Collected once from ServerContent, and GetComponentsInChildren only finds active children.
    /// SetServerItems touches indices 0 to 49, so at least 50 rows must be active at init.
    /// </summary>
    List<ServerItem> ServerItems;

    /// <summary>
    /// Order matters: index 0 holds the button around the UsedServer text, index 1 the button
    /// around the RecommendServer text, and generated page buttons follow from index 2.
    /// </summary>
    List<ServersList> ServersListItems;

    Tweener TwGround;
    public NameGround Nameground;
    GameObject Cover;
    public static ServerPanel instance;
    /// <summary>
    /// Awake resets this so that a new instance builds its UI, and the check in InitServer stops a
    /// second build within the same instance.
    /// </summary>
    public static bool inited;
    void Awake()
    {
        inited = false;
        instance = this;
        InitServer();
        // Runs after InitServer because ClickListBtn reads ServersListItems and ContentTitle,
        // which InitServer fills.
        InitChoosen();
    }

    public static void PutServers(Dictionary<string, DataServer> serversDic, List<DataServerMap.DatasEntry> serversLis)
    {
        serversDictionary = serversDic;
        serversList = serversLis;
    }
    public void InitServer()
    {
        Json.Log(serversList);
        if (inited)
        {
            return;
        }
        inited = true;


        LuaManager.Instance.InitLuaTable(GetType().Name);
        ServersListItems = new List<ServersList>();
        
        Ground = transform.Find("Ground").GetComponent<Image>();
        Title = Ground.transform.Find("Title/Text").GetComponent<Text>();
        Btn_Close = Ground.transform.Find("Btn_Close").GetComponent<Button>();
        Btn_Refresh = Ground.transform.Find("Btn_Refresh").GetComponent<Button>();
        Btn_Close.onClick.AddListener(ClickClose);
        Btn_Refresh.onClick.AddListener(ClickRefresh);
        Cover = transform.Find("Cover").gameObject;

        //设置类型按钮
        Examples = new List<GameObject>();
        // Five legend items, ExampleItem0 to ExampleItem4, which SetText relabels with
        // Server_State_0 to Server_State_4.
        for (int i = 0; i < 5; i++)
        {
            int temp = i;
            Examples.Add(Ground.transform.Find("Example/ExampleItem" + temp).gameObject);
        }

        //设置servers列表
        UsedServer = transform.Find("Ground/ListBtnsScrollView/Viewport/Content/UsedServer/Text").GetComponent<Text>();
        RecommendServer = transform.Find("Ground/ListBtnsScrollView/Viewport/Content/RecommendServer/Text").GetComponent<Text>();


        //设置右侧服务器Item列表
        ServerContent = transform.Find("Ground/ContentGround/Scroll View/Viewport/Content/Panel").gameObject;

        ListBtnsContent = transform.Find("Ground/ListBtnsScrollView/Viewport/Content").gameObject;
        ContentTitle = transform.Find("Ground/ContentGround/Scroll View/Viewport/Content/Text").GetComponent<Text>();

        //获得item
        ServerItems = new List<ServerItem>(ServerContent.GetComponentsInChildren<ServerItem>());

        //名字设置
        Nameground = transform.Find("NameGround").GetComponent<NameGround>();
        // Hidden by zero scale rather than by deactivation; ShowName brings it up.
        Nameground.transform.localScale = Vector3.zero;
        Nameground.InitName();

        InitListBtnsContent();
    }
    public void InitListBtnsContent()
    {
        // Keeps the first two entries, the fixed buttons, and destroys page buttons made by an
        // earlier call before the list is rebuilt.
        for (int i = 0; i < ServersListItems.Count; i++)
        {
            if (i > 1)
            {
                Destroy(ServersListItems[i].gameObject);
            }
        }
        ServersListItems.Clear();
        // With no data nothing is re-added, not even the two fixed buttons.
        if(serversList==null)
        {
            Debug.LogError("没有服务器数据");
            return;
        }
        // usedServerButton is the parent of the RecommendServer text and selects index 1, while
        // recommendServerButton is the parent of the UsedServer text and selects index 0, matching
        // the order in which they are added below.
        Button usedServerButton = RecommendServer.transform.parent.GetComponent<Button>();
        Button recommendServerButton = UsedServer.transform.parent.GetComponent<Button>();
        usedServerButton.onClick.AddListener(() => { SoundManager.instance.Play("learnUI_pickLeft"); ClickListBtn(1); });
        recommendServerButton.onClick.AddListener(() => { SoundManager.instance.Play("learnUI_pickLeft"); ClickListBtn(0); });

        ServersListItems.Add(recommendServerButton.GetComponent<ServersList>());
        ServersListItems.Add(usedServerButton.GetComponent<ServersList>());

        int size = serversList.Count;
       
        // Pages hold 50 each, counted as size/50 + 1. For 120 servers that gives 3 pages: 1-50,
        // 51-100 and 101-120.
        int listQuantity = (size / 50) + 1;
        if (listQuantity == 1)
        {
            Debug.LogError("只有一个服务器列表");
            ServersList serversListButton = GenericityPool<ServersList>.Instantiate("UI", "Login", "ServersListBtn", Vector3.one, Quaternion.identity);
            serversListButton.transform.SetParent(ListBtnsContent.transform);
            serversListButton.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Server_All");
            serversListButton.transform.localScale = Vector3.one;
            serversListButton.transform.localPosition = Vector3.zero;
            // quantity and startIndex are the values SetServerItems reads; on a single page
            // quantity covers the whole list.
            serversListButton.quantity = size;
            serversListButton.startIndex = 0;
            serversListButton.endIndex = (size);
            serversListButton.GetComponent<Button>().onClick.AddListener(() => { SoundManager.instance.Play("learnUI_pickLeft"); ClickListBtn(2); });
            ServersListItems.Add(serversListButton.GetComponent<ServersList>());
        }
        else
        {
            Debug.LogError("多个服务器列表");
            for (int i = 0; i < listQuantity; i++)
            {
                ServersList serversListButton = GenericityPool<ServersList>.Instantiate("UI", "Login", "ServersListBtn", Vector3.one, Quaternion.identity);
                serversListButton.transform.SetParent(ListBtnsContent.transform);
                serversListButton.transform.localScale = Vector3.one;
                serversListButton.transform.localPosition = Vector3.zero;
                serversListButton.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Server_Server") + (i * 50 + 1) + "-" + ((i + 1) * 50);
                serversListButton.quantity = 50;
                serversListButton.startIndex = i * 50 ;
                serversListButton.endIndex = (i + 1 ) * 50 -1;
                // The last page is cut to what remains. With 120 servers, i is 2, so startIndex is
                // 100 and quantity is 120 - 100 = 20.
                if (i == listQuantity - 1)
                {
                    serversListButton.GetComponentInChildren<Text>().text = "服务器" + (i * 50 + 1) + "-" + size;
                    serversListButton.quantity = size-i*50;
                    serversListButton.startIndex = i*50;
                    serversListButton.endIndex = size;
                }
                // The offset of 2 skips the fixed buttons. Copying into temp gives each lambda its
                // own value, because a captured for-loop variable is shared and would be read at
                // its final value when clicked.
                int temp = i + 2;
                serversListButton.GetComponent<Button>().onClick.AddListener(() => { SoundManager.instance.Play("learnUI_pickLeft"); ClickListBtn(temp); });
                ServersListItems.Add(serversListButton.GetComponent<ServersList>());
            }
        }
    }
    /// <summary>
    /// Takes a ServersListItems index, copies that button's label into the content title, moves the
    /// highlight Image to it, and refills rows from its type, quantity and startIndex. The type is
    /// whatever the ServersList component holds, since InitListBtnsContent never assigns it.
    /// </summary>
    public void ClickListBtn(int i)
    {
        ContentTitle.text = ServersListItems[i].GetComponentInChildren<Text>().text;
        foreach (ServersList item in ServersListItems)
        {
            item.transform.Find("Image").gameObject.SetActive(false);
        }
        ServersListItems[i].transform.Find("Image").gameObject.SetActive(true);
        SetServerItems(ServersListItems[i].serverListBtnType, ServersListItems[i].quantity, ServersListItems[i].startIndex);
    }
    void SetServerItems(ServerListBtnType serverListBtnType, int num, int startIndex = 0)
    {
        // All 50 rows are cleared first so that rows from the previous list do not linger.
        for (int i = 0; i < 50; i++)
        {
            ServerItems[i].gameObject.SetActive(false);
        }
        if (serverListBtnType == ServerListBtnType.NormalServer)
        {
            // Row i shows serversList[startIndex + i] while i < num. For the page with startIndex
            // 50 and quantity 50, rows 0 to 49 show entries 50 to 99.
            for (int i = 0; i < 50; i++)
            {
                if (i < num)
                {
                    ServerItems[i].gameObject.SetActive(true);
                    SetItemContent(i, serversList[startIndex+i].key);

                    // The last-login server is marked only when the user has at least one entry in
                    // UUIDS.
                    if (Static.Server.User != null && Static.Server.User.UUIDS!=null && Static.Server.User.UUIDS.Count > 0 &&  serversList[startIndex + i].key == Static.Server.User.LastLoginServer)
                    {
                        ServerItems[i].SetChoosen();
                    }
                }
            }
        }
        else if (serverListBtnType==ServerListBtnType.UsedServer)
        {

            int j = 0;

            // Without login data the method returns and the rows stay cleared.
            if(Static.Server.User==null|| Static.Server.User.UUIDS == null || Static.Server.User.UUIDS.Count == 0)
            {
                return;
            }
            // Rows are packed: j advances only for keys also found in serversDictionary, so
            // unknown keys leave no gap.
            foreach (var item in Static.Server.User.UUIDS)
            {
                if(serversDictionary.ContainsKey(item.Key))
                {
                    ServerItems[j].gameObject.SetActive(true);
                    SetItemContent(j, item.Key);
                    if (item.Key == Static.Server.User.LastLoginServer)
                    {
                        ServerItems[j].SetChoosen();
                    }
                    j++;
                }
            }
        }
        else
        {

            // Any other type lists the pushed servers from the whole list, packed in the same way.
            int j = 0;

            foreach (var item in serversList)
            {
                if (item.value.IsPush == true)
                {
                    ServerItems[j].gameObject.SetActive(true);
                    SetItemContent(j, item.key);
                    if (Static.Server.User != null && Static.Server.User.UUIDS != null && Static.Server.User.UUIDS.Count > 0 && item.key == Static.Server.User.LastLoginServer)
                    {
                        ServerItems[j].SetChoosen();
                    }
                    j++;
                }
            }
        }
    }

    void InitChoosen()
    {
        // A user with entries in UUIDS opens on index 0, the button holding the UsedServer text;
        // otherwise the panel opens on index 1, the button holding the RecommendServer text.
        if (Static.Server.User != null&& Static.Server.User.UUIDS!=null && Static.Server.User.UUIDS.Count > 0)
        {
            Debug.LogError("最近登录");
            ClickListBtn(0);
        }
        else
        {
            Debug.LogError("推荐服务器");
            ClickListBtn(1);
        }

    }
    void SetText()
    {
        Title.text = Multilingual.GetLanguage("Server_Title");
        UsedServer.text = Multilingual.GetLanguage("Server_Used");
        RecommendServer.text = Multilingual.GetLanguage("Server_Recommend");
        for (int i = 0; i < 5; i++)
        {
            int j = i;
            Examples[j].GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Server_State_" + i);
        }
    }
    /// <summary>
    /// A new tween is built on every ShowUp. SetRelative adds Vector3.one to the zero start, so
    /// Ground grows from 0 to 1 over 0.3 s, and turning off auto-kill and pausing keep it waiting
    /// until ShowUp calls Play.
    /// </summary>
    void InitTween()
    {
        Ground.transform.localScale = Vector3.zero;
        TwGround = Ground.transform.DOScale(Vector3.one, 0.3F).SetRelative();
        TwGround.SetAutoKill(false);
        TwGround.Pause();
    }
    void ClickClose()
    {
        SoundManager.instance.Play("btn-click");
        HideGround();
        StartPanel.Instance().transform.localScale = Vector3.one;
        StartPanel.Instance().ShowMain();
    }
    public void ShowUp()
    {
        transform.gameObject.SetActive(true);
        Debug.Log("ShowServer");
        Nameground.gameObject.SetActive(false);
        InitTween();
        SetText();
        TwGround.Play();
        transform.DOScale(Vector3.one, 0.3F);
        InitChoosen();

        // Close is offered only to a user with UUIDS entries and a last-login server. Otherwise it
        // is hidden by zero scale while still existing.
        if (Static.Server.User != null && Static.Server.User.UUIDS != null && Static.Server.User.UUIDS.Count > 0 && Static.Server.User.LastLoginServer != null)
        {
            Btn_Close.transform.localScale = Vector3.one;
        }
        else
        {
            Btn_Close.transform.localScale = Vector3.zero;
        }
    }
    /// <summary>
    /// key must exist in serversDictionary, or the indexer throws KeyNotFoundException. A new
    /// server gets SetState("New") and then SetState with its State as well, in that order. Panel
    /// points the row back at this panel.
    /// </summary>
    void SetItemContent(int index, string key)
    {
        ServerItem serverItem = ServerItems[index];
        serverItem.ServerID = key;
        serverItem.Setcontent();
        serverItem.Panel = this;
        serverItem.SetText(serversDictionary[key].Name);
        if (serversDictionary[key].IsNew == true)
        {
            serverItem.SetState("New");
        }
        serverItem.SetState(serversDictionary[key].State.ToString());
    }
    public void ClickServer(string ServerID)
    {
        // Without a user, login falls back to the PlayerPrefs LastLogin value split on '#'. Parts
        // 0 and 1 take the positions that Account and Password take below, and a value without '#'
        // throws on the [1] index.
        if (Static.Server.User == null)
        {
            string sS = PlayerPrefs.GetString("LastLogin");
            ShowCover();
            LoginNS.Http.Login(sS.Split('#')[0], sS.Split('#')[1], ServerID, true, true);
            return;
        }
        // Picking the server already logged into only closes the panel and sends no new request.
        if (Static.Server.User.LastLoginServer == ServerID)
        {
            HideGround();
            StartPanel.Instance().ShowMain();
            return;
        }
        Static.Player.Name = null;
        ShowCover();
        LoginNS.Http.Login(Static.Server.User.Account, Static.Server.User.Password, ServerID, true, true);
    }
    void ClickRefresh()
    {
        LoginNS.Http.GetServerList(HttpBean.REQUESTSERVERTYPE.DATASERVER);
        ShowCover();
    }
    public void ShowName()
    {
        // Ground is hidden by zero scale while the name panel shows, and ShowUp's tween scales it
        // back.
        Ground.transform.localScale = Vector3.zero;
        Nameground.gameObject.SetActive(true);
        Nameground.Showup();
    }
    public void HideGround()
    {
        StartPanel.Instance().Main.transform.localScale = new Vector3(1, 1, 1);
        transform.gameObject.SetActive(false);
        StartPanel.Instance().IfRegistered = true;
        panel.ShowMain();
    }
    public void ShowCover()
    {
        WaitPanel.Show();
        Cover.gameObject.SetActive(true);
        // The cover clears itself after 3 seconds if nothing calls HideCover first.
        Invoke("HideCover", 3);
    }
    public void HideCover()
    {
        WaitPanel.Hide();
        Cover.gameObject.SetActive(false);
        // Cancelling the pending timeout stops a HideCover scheduled for this cover from closing
        // one shown later. CancelInvoke drops every pending HideCover call.
        if (IsInvoking("HideCover"))
        {
            CancelInvoke("HideCover");
        }
    }
}
/// <summary>
/// Describes one left-hand button: startIndex is the first serversList index and quantity the row
/// count that SetServerItems shows, while serverListBtnType picks which branch of SetServerItems
/// runs.
/// </summary>
public class ServersList : MonoBehaviour
{
    public ServerListBtnType serverListBtnType;
    public int quantity;
    public int startIndex;
    public int endIndex;
}

/*
 * Drives the achievement screen. On first start it caches its UI parts, creates the pooled item
 * rows under the scroll content, and hooks the title to language changes. Entering or resuming
 * records online minutes into statistics, asks AchievementUtil for the ordered index list and
 * rebuilds the scroll from it. On entry the background scales in from zero while the scroll moves
 * unrestricted and without inertia; when the tween ends, elastic movement with inertia comes back.
 * AchievementScroll reads showedList through the static Instance, so OnStart must run first and
 * showedList must be refreshed before each Setcontent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Events;
using Newtonsoft.Json;
using ProtoBuf;

public class AchievementPanel : PanelBase{
    Button Btn_back;
    Text Title;

    AchievementScroll AchieveScroll;
    public AchievemntRewardDetail Detail;
    Image Ground;
    
    public static AchievementPanel Instance;
    public List<int> showedList;

    public int receivedAchieveID;
    GameObject Cover;
    RectTransform ScrollContent;

    Scrollbar Scrollbar;

    /// <summary>
    /// Number of rows created once and reused for every entry. AchievementScroll also fixes its own
    /// maxshow at 5, so the two values must agree.
    /// </summary>
    int Maxshow=5;

    public AchievementPanel() {
    }

    void Awake() {
        //渲染模式
        transform.GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
        //UI Camera
        GetComponent<Canvas>().worldCamera = Camera.main;
    }

	public override void OnPanelEnter()
	{
        // Shown first: the scroll view is found among the active children.
        transform.gameObject.SetActive(true);
        // The scroll stays unrestricted and without inertia until the scale tween calls
        // SetScrollstop.
        SetScrollMove();
        ScrollContent.anchoredPosition = new Vector2(ScrollContent.anchoredPosition.x,0);
        Scrollbar.value=1;
        Ground.transform.localScale = Vector3.zero;
        // With SetRelative the end value is added to the start, so scaling from zero by one ends
        // at a scale of one.
        Ground.transform.DOScale(Vector3.one,0.3f).SetRelative().OnComplete(SetScrollstop);
        // Whole minutes since the last shop HTTP operation, truncated by the cast (90.7 becomes
        // 90). This value is recorded before the list is built, so online-time achievements are
        // judged with it.
        Static.Achieve.Statistic.SetMax(SHeroType.Summary, Statistics.Type.OnLineTime, (int)(DateTime.Now - Static.Shop.LastHttpOperateTime).TotalMinutes);
        // GetShowedIndexList recomputes every achievement state. It must come before Setcontent
        // because the scroll copies showedList during Initscroll.
        showedList = AchievementUtil.Instance.GetShowedIndexList();
        Setcontent();
        DontDestroyCanvas.Instance.BoxFrom("AchievementPanel2.0");
    }
    
    /// <summary>
    /// Same refresh as entering the panel, but without the scale animation. The base class resets
    /// the rows to the bottom first, then the scroll is rebuilt from the new list.
    /// </summary>
    public void RefreshAchievements(){
        showedList = AchievementUtil.Instance.GetShowedIndexList(); 
        Static.Achieve.Statistic.SetMax(SHeroType.Summary, Statistics.Type.OnLineTime, (int)(DateTime.Now - Static.Shop.LastHttpOperateTime).TotalMinutes);
        ScrollContent.anchoredPosition = new Vector2(ScrollContent.anchoredPosition.x,0);
        Scrollbar.value=1;
        AchieveScroll.Changeitembottom();
        Setcontent();
    }

    public override void OnPanelExit()
	{
		transform.gameObject.SetActive(false);
    }

	public override void OnPanelPause()
	{
        transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Unlike OnPanelEnter, this neither records online time nor resets the scroll position before
    /// rebuilding.
    /// </summary>
    public override void OnPanelResume()
	{
        transform.gameObject.SetActive(true);
        showedList = AchievementUtil.Instance.GetShowedIndexList();
        Setcontent();
        DontDestroyCanvas.Instance.BoxFrom("AchievementPanel2.0");
    }

	/// <summary>
	/// The order matters. InitAchievement finds Title before Settext uses it, and the rows must
	/// exist before any Setcontent, because Initscroll collects them from the content.
	/// </summary>
	public override void OnStart()
	{   
        Instance = this;
        InitAchievement();
        Settext();
        CreateAchievementItems();
        Multilingual.RegisterMultilingual(Settext);
    }

    private void InitAchievement(){
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        ScrollContent = transform.Find("AchievementGround/ItemScroll/Viewport/Content").GetComponent<RectTransform>();//当前成就界面
        Scrollbar = transform.Find("AchievementGround/ItemScroll/Scrollbar").GetComponent<Scrollbar>();
        Ground = transform.Find("AchievementGround").GetComponent<Image>();
        Btn_back = transform.Find("AchievementGround/Btn_Back").GetComponent<Button>();
        Btn_back.onClick.AddListener(ClickBack);
        Title = transform.Find("AchievementGround/Title/Text").GetComponent<Text>();
        AchieveScroll = transform.Find("AchievementGround/ItemScroll").GetComponent<AchievementScroll>();
        Detail = transform.GetComponentInChildren<AchievemntRewardDetail>();
        Detail.transform.localScale = Vector3.zero;
        Cover = transform.Find("Cover").gameObject;
        Cover.SetActive(false);
    }

    public void CreateAchievementItems() {
        Debug.Log("CreatItems");
        GameObject Content = 
        AchieveScroll.transform.Find("Viewport/Content").gameObject;
        
        for (int i = 0; i < Maxshow; i++){
            AchievementItem newItem = 
            GenericityPool<AchievementItem>.Instantiate("UI","MainUIScene", "AchievementItem 2.0", Vector3.one, Quaternion.identity);
            // Passing false keeps the row's local layout, so the new row sits at unit scale under
            // the ScrollRect content, where Initscroll looks for AchievementItem components.
            newItem.transform.SetParent(AchieveScroll.GetComponent<ScrollRect>().content,false);
            newItem.transform.localScale=Vector3.one;
        }
    }

    private void Setcontent()
    {
        GameObject Content= AchieveScroll.transform.Find("Viewport/Content").gameObject;
        Content.GetComponent<RectTransform>().anchoredPosition=new Vector2(Content.GetComponent<RectTransform>().anchoredPosition.x,0);
        AchieveScroll.Initscroll();   
    }
    private void Settext()
    {
        Title.text = Multilingual.GetLanguage("UI_Title_Achievement");
    }
    private void Setnumber()
    {
        
    }

    private void ClickBack()
    {
        SoundManager.instance.Play("btn-click");
        BoothManager.Instance.PanelPop();
    }

    /// <summary>
    /// AchievementUtil.SetFinishedReceived reads this list on its next pass and marks the matching
    /// achievement as FinishedReceived.
    /// </summary>
    public void SetAchievementReceived() {
        Static.Player.Unlocked_Achievements.Add(receivedAchieveID);
    }

    /// <summary>
    /// The cover and wait panel hide themselves after 3 seconds unless HideCover is called first.
    /// </summary>
    public void ShowCover(){
        WaitPanel.Show();
        Cover.SetActive(true);
        Invoke("HideCover",3);
    }
    public void HideCover(){
        WaitPanel.Hide();
        Cover.SetActive(false);
        // Cancelling the pending timer stops an earlier ShowCover from hiding a cover that was
        // shown again later.
        if(IsInvoking("HideCover"))
            CancelInvoke("HideCover");
    }

    void SetScrollstop(){//移动之后关闭
        ScrollRect scrollRect = transform.GetComponentInChildren<ScrollRect>();
        scrollRect.movementType = ScrollRect.MovementType.Elastic;
        scrollRect.inertia = true;
    }
    void SetScrollMove(){
        ScrollRect scrollRect = transform.GetComponentInChildren<ScrollRect>();
        scrollRect.movementType= ScrollRect.MovementType.Unrestricted;
        scrollRect.inertia = false;
    }
}

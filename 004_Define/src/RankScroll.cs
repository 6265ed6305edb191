/*
 * Adapts the recycling scroll base to the ranking list: a fixed set of RankItem rows, as many as
 * the panel's Maxshow, covers up to maxnumber places. Each row keeps its place in ranknumber. When
 * the base moves a row to the other end, the overrides shift that number by one window and redraw
 * the row. ChangeType rewinds the list to the top, renumbers the rows for a category, and clears
 * the panel's changed flags.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DataServerMessage;

public class RankScroll : ScrollMove {

    public Vector2 rankitemsize;
    public Vector2 rankcontentsize;
    public List<GameObject> RankItemlist;
    public RankItem[] Itemarray;
    public RankPanel panel;

    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
	}
    public void InitBase()
    {
        scrollrect = this.transform.GetComponentInChildren<ScrollRect>();
        gridrect = scrollrect.content.GetComponent<RectTransform>();
    }

    public void ChangeType(RankType type)
    {
        // Setting the content's y to 0 scrolls back to the top before the rows are renumbered from
        // 0.
        scrollrect.content.anchoredPosition = new Vector2(scrollrect.content.anchoredPosition.x, 0);
        Changeitembottom();
        for (int i = 0; i < Itemarray.Length; i++)
        {
            int index = i;
            Itemarray[index].ranknumber = index;
            Itemarray[index].ranktype = type;
            Itemarray[index].Setcontent();
        }
        RankPanel.Instance.ifhonorchanged = false;
        RankPanel.Instance.ifwinchanged = false;
    }



    /// <summary>
    /// Itemarray must be filled before this call. The content height is maxnumber rows, so 100 rows
    /// of 120 units give 12000.
    /// </summary>
    public override void Initscroll()
    {
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        scrollrect = transform.Find("Scroll").GetComponent<ScrollRect>();
        RankItemlist = new List<GameObject>();
        if (Itemarray.Length > 0)
        {
            for (int i = 0; i < Itemarray.Length; i++)
            {
                int index = i;
                Itemarray[index].ranknumber = index;
                Itemarray[index].Init();
                RankItemlist.Add(Itemarray[index].gameObject);
            }
            maxshow = RankPanel.Instance.Maxshow;
            maxnumber = 100;
            gridrect = scrollrect.content.transform.GetComponent<RectTransform>();
            rankitemsize = Itemarray[0].transform.GetComponent<RectTransform>().rect.size;
            scrollrect.content.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(0, maxnumber * rankitemsize.y);
            itemlist = RankItemlist;
            itemsize = rankitemsize;
            contentsize = new Vector2(this.transform.GetComponent<RectTransform>().rect.size.x, maxnumber * rankitemsize.y);
        }
        else
        {
            Debug.Log("RankItem创建失败，或者该方法调用太早");
        }
        base.Initscroll();
    }

    public override void Changeitemdown(GameObject GOdown)
    {
        RankItem item = GOdown.transform.GetComponent<RankItem>();
        // A recycled row's place shifts by one window: moving down subtracts maxshow (23 becomes
        // 3), and moving up adds it.
        item.ranknumber -= maxshow;
        item.Setcontent();
        base.Changeitemdown(GOdown);
    }

    public override void Changeitemup(GameObject GOup)
    {
        RankItem item = GOup.transform.GetComponent<RankItem>();
        item.ranknumber += maxshow;
        item.Setcontent();
        base.Changeitemup(GOup);
    }

    public override void Changeitembottom()
    {
        base.Changeitembottom();
    }

    /// <summary>
    /// Assigns the last window of places. With maxnumber 100 and maxshow 20, surplus is 80, count
    /// is 4 and lastcount is 0, so rows get 80 to 99. With maxnumber 105, rows 0 to 4 get 100 to
    /// 104 and rows 5 to 19 get 85 to 99.
    /// </summary>
    public override void Changeitemtop()
    {
        int surplus = maxnumber - maxshow;
        int count = surplus / maxshow;
        int lastcount = surplus % maxshow;
        for (int i = 0; i < lastcount; i++)
        {
            Itemarray[i].ranknumber = (count + 1) * maxshow + i;
            Itemarray[i].Setcontent();
        }
        for (int i = lastcount; i < maxshow; i++)
        {
            Itemarray[i].ranknumber = count * maxshow + i;
            Itemarray[i].Setcontent();
        }
        base.Changeitemtop();
    }

    public override void Setcontent(GameObject GO)
    {
        GO.transform.GetComponent<RankItem>().Setcontent();
        base.Setcontent(GO);
    }

    /// <summary>
    /// Shows every row with placeholder name text, an empty rank number and its Mark scaled to
    /// zero.
    /// </summary>
    public void Clear()
    {
        Debug.Log(Itemarray.Length);
        for (int i = 0; i < Itemarray.Length; i++)
        {
            Itemarray[i].transform.gameObject.SetActive(true);
            Itemarray[i].Name.text = "暂缺";
            Itemarray[i].Ranknum.text = string.Empty;
            Itemarray[i].Mark.transform.localScale = Vector3.zero;
        }
    }

    public override void JumpTo(int target)
    {
        base.JumpTo(target);
    }
}

/*
 * Recycling list for achievements built on ScrollMove: a fixed set of AchievementItem rows stands
 * for every index in AchievementPanel.Instance.showedList. Initscroll sizes the content to one row
 * height per entry, gives the rows and sizes to the base, and then runs the base setup. When the
 * base moves a row past an edge, the overrides shift that row's index by maxshow and refresh it. A
 * row always shows the entry at its index, so a row and an entry stay in step through index
 * arithmetic alone.
 */
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;
public class AchievementScroll : ScrollMove
{
    #region 成就
    public int alltypenumber;
    public int allshowitemnumber;
    public AchievementItem[] Itemarray;
    public List<GameObject> achievementitem;
    public Vector2 achievementitemsize;
    public AchievementPanel achievementPanel;
    public List<int> showedAchieveList;
    #endregion
    
    public override void Initscroll()
    {
        positionmode = 0;
        LuaManager.Instance.InitLuaTable(this.GetType().Name);    
        achievementPanel = AchievementPanel.Instance;
        showedAchieveList = AchievementPanel.Instance.showedList;//在AchievementPanel面板中获取当前显示的成就列表
        scrollrect = transform.GetComponent<ScrollRect>();
        achievementitem = new List<GameObject>();
        // Rows come from AchievementPanel.CreateAchievementItems. At least one must exist, because
        // Itemarray[0] supplies the row size.
        Itemarray = scrollrect.content.transform.GetComponentsInChildren<AchievementItem>();
        for (int n = 0; n < Itemarray.Length; n++)
        {
            int i = n;
            Itemarray[i].Init();
            achievementitem.Add(Itemarray[i].gameObject);
        }    

        maxshow=5;
        maxnumber= showedAchieveList.Count;
        gridrect = scrollrect.content.transform.GetComponent<RectTransform>();
        achievementitemsize= Itemarray[0].transform.GetComponent<RectTransform>().rect.size;
        // The content height is one row per entry. For example, 12 entries of height 150 give
        // 1800.
        scrollrect.content.transform.GetComponent<RectTransform>().sizeDelta=new Vector2(0, maxnumber * achievementitemsize.y);
        Debug.Log(maxnumber+"        "+achievementitemsize.y);
        
        itemlist=achievementitem;
        itemsize=achievementitemsize;
        contentsize= new Vector2(transform.GetComponent<RectTransform>().rect.size.x,maxnumber * achievementitemsize.y);
        Debug.Log(contentsize);
        Initcontent();
        base.Initscroll();
    }
    public void Initcontent()
    {
        for (int n = 0; n < Itemarray.Length; n++)
        {
            // Rows start out showing entries 0 to Length-1, in child order.
            Itemarray[n].SetIndex(n);
            Itemarray[n].Setcontent();
        }
   }

    public override void Changeitemdown(GameObject GOdown)
    {
        AchievementItem achievementitem=GOdown.transform.GetComponent<AchievementItem>();
        // Moving by a whole block of maxshow keeps each row on the same remainder: a row holding
        // index 7 with maxshow 5 moves to 2.
        achievementitem.index-=maxshow;
        achievementitem.Setcontent();
        base.Changeitemdown(GOdown);
    }
    public override void Changeitemup(GameObject GOup)
    {
        AchievementItem achievementitem=GOup.transform.GetComponent<AchievementItem>();
        achievementitem.index+=maxshow;
        achievementitem.Setcontent();
        base.Changeitemup(GOup);
    }
    public override void Setcontent(GameObject GO)
    {
        GO.transform.GetComponent<AchievementItem>().Setcontent();
        base.Setcontent(GO);
    }
    public override void Changeitemtop()
    {
        Debug.Log( "Changeitemtop");
        base.Changeitemtop();
        // Sets the rows to the last block of entries. For example, with 12 entries and maxshow 5:
        // many is 7, division 1 and left 2, so rows 0 and 1 get 10 and 11, and rows 2 to 4 get 7,
        // 8 and 9. Every row j then holds an index equal to j modulo 5.
        int many = maxnumber - maxshow;
        int division = many / maxshow;
        int left = many % maxshow;
        for (int j = 0; j < left; j++)
        {
            Itemarray[j].index = (division + 1) * maxshow + j;
            Itemarray[j].Setcontent();
        }

        for (int j = left; j < maxshow; j++)
        {
            Itemarray[j].index = (division) * maxshow + j;
            Itemarray[j].Setcontent();
        }
    }

    public void ClearContent(){
        
    }
}

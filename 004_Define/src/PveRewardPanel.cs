/*
 * Shows the rewards of a PvE result and credits them on confirm. setcontent turns a prop list into
 * pooled BoxresultItem tiles under the grid, summing gold coins into one tile at the end. The
 * confirm button calls exitboxopen, which runs Additem to add the summed coins to Static.Coin,
 * hide the tiles and clear them before hiding the panel. temp carries the coin total between those
 * two calls.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PveRewardPanel : MonoBehaviour {

    //确定按钮；
    Button Sure;
    //存放物品栏的滚动框架
    ScrollRect Boxitemscroll;

    GridLayoutGroup Grid;

    BoxresultItem boxresultitem;

    List<BoxresultItem> list;

    public bool ifshop;


    /// <summary>
    /// 结算界面获取得到的物品列表；
    /// </summary>
    public List<NewBean.Prop> resultlist;

    public List<string> newgettitle;

    int boxnumber = 0;
    private int temp = 0;//金币获得的数量

    void Awake()
    {
        init();
    }
    void init()
    {
        Sure = transform.Find("Btn-Sure").GetComponent<Button>();
        Sure.onClick.AddListener(exitboxopen);
        Sure.onClick.AddListener(()=> { SoundManager.instance.Play("btn-sure"); });
        Sure.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("Box_Resultsure");
        Boxitemscroll = transform.Find("BoxItemScroll").GetComponent<ScrollRect>();
        Grid = transform.Find("Content").GetComponent<GridLayoutGroup>();
        Grid.transform.localPosition = Vector3.zero;

        list = new List<BoxresultItem>();
        resultlist = new List<NewBean.Prop>();
        newgettitle = new List<string>();
    }

    public void setcontent(List<NewBean.Prop> propList)
    {
        resultlist = propList;

        // A null list builds no tiles.
        if (resultlist != null)
        {
            for (int i = 0; i < resultlist.Count; i++)
            {
                if (resultlist[i].Kind == Define.PropKind.GOLDCOIN)
                {
                    // Gold is summed rather than tiled per entry, so entries of 20 and 30 coins
                    // give one GOLDCOIN tile of 50 after the loop.
                    temp += resultlist[i].Num;
                }
                else if (resultlist[i].Kind == Define.PropKind.HERO || resultlist[i].Kind == Define.PropKind.SKIN)
                {
                    boxresultitem = initboxitem();
                    list.Add(boxresultitem);
                    // Heroes and skins use their kind name as the tile type, so the label passed
                    // is HERO or SKIN.
                    list[list.Count - 1].setcontent(resultlist[i].Kind.ToString(), resultlist[i].ID);
                }
                else if (resultlist[i].Kind == Define.PropKind.TOWER)
                {
                    boxresultitem = initboxitem();
                    list.Add(boxresultitem);
                    boxresultitem.setcontent("TOWER", resultlist[i].ID);
                }
                else if (resultlist[i].Kind != Define.PropKind.NOTHING)
                {
                    // Kinds other than those handled here and NOTHING get no tile.
                    if (resultlist[i].Kind == Define.PropKind.TITLE)
                    {
                        boxresultitem = initboxitem();
                        boxresultitem.setcontent("TITLE", resultlist[i].ID);
                        list.Add(boxresultitem);
                    }
                    else if (resultlist[i].Kind == Define.PropKind.WEAPON)
                    {
                        boxresultitem = initboxitem();
                        Define.Weapon weapon = resultlist[i].Value;
                        // The weapon tile key joins hero, name, star and quality with underscores.
                        boxresultitem.setcontent("WEAPON", weapon.Hero + "_" + weapon.Name + "_" + weapon.Star + "_" + weapon.Quality);
                        list.Add(boxresultitem);
                    }
                }
            }
            // temp is reset only in Additem, so the coin tile shows the total since the last
            // confirm.
            if (temp > 0)
            {
                boxresultitem = initboxitem();
                boxresultitem.setcontent("GOLDCOIN", temp.ToString());
                list.Add(boxresultitem);
            }
        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// 给开箱的滚动框里加物品栏
    /// </summary>
    BoxresultItem initboxitem()
    {
        // The pooled tile is reparented to the grid with position and scale reset, and its Weapon
        // child is placed at (0, 40, 450). The boxresultitem field is also overwritten with the
        // tile returned.
        boxresultitem = GenericityPool<BoxresultItem>.GetGameObject("UI", "Main", "BoxresultItem", Vector3.zero, Quaternion.identity);
        boxresultitem.transform.parent = Grid.transform;
        boxresultitem.transform.localPosition = new Vector3(0f, 0f, 0f);
        boxresultitem.transform.localScale = Vector3.one;
        boxresultitem.transform.Find("Weapon").localPosition = new Vector3(0, 40, 450);
        return boxresultitem;
    }
    /// <summary>
    /// 关闭开箱界面；
    /// </summary>
    void exitboxopen()
    {
        Additem();
        gameObject.SetActive(false);
    }
    /// <summary>
    /// 给物品栏添加物品；
    /// </summary>
    public void Additem()
    {
        // Coins are credited before the tiles are hidden and temp is cleared, so confirming twice
        // does not add the same coins again.
        Static.Coin.Change(temp);
        for (int i = 0; i < list.Count; i++)
        {
            list[i].gameObject.SetActive(false);
        }
        list.Clear();
        temp = 0;
    }
}

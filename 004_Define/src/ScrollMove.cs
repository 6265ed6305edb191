/*
 * Scroll list that reuses maxshow item objects for maxnumber entries. Initscroll must run first:
 * it subscribes CheckItemposition to scroll changes and sets gridy from itemsize.y. Each scroll
 * compares how far the grid has moved up (gridrect.offsetMax.y) with positionmode rows. Past the
 * next row, the item at the top goes maxshow rows down. Back above the current row, the item goes
 * back up. Past the last window, Changeitemtop lays out the final rows. JumpTo eases toward a row
 * and runs the same check at every step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
/// <summary>
/// 带滑动菜单布局
/// </summary>
public class ScrollMove : MonoBehaviour
{

    //最大item数量
    public int maxnumber;
    //同屏显示item上限
    public int maxshow;
    //scroll规则
    public ScrollRect scrollrect;
    //grid的transform
    public RectTransform gridrect;
    //单元格高度
    public float gridy;
    //记录当前位置
    //grid面板超出上方的部分/单元格高度=需要移动的单元格数量
    public int positionmode;
    //移动完毕的单元格
    private GameObject movedone;
    //需要更换的单元格列表
    public List<GameObject> itemlist;
    //item单元格size
    public Vector2 itemsize;
    //content的size
    public Vector2 contentsize;
    //是否已经滑到底部，防止多次循环，多次处理
    private bool isbottom;
    //grid面板距离content上部的距离，向上为正
    private float topy;

    void Start()
    {
        // GetType gives the runtime type, so a subclass passes its own class name.
        LuaManager.Instance.InitLuaTable(GetType().Name);
    }

    void Update()
    {

    }


    /// <summary>
    /// 初始化目录元素
    /// </summary>
    public virtual void Initscroll()
    {
        //绑定动态滑动的方法
        scrollrect.onValueChanged.AddListener(CheckItemposition);
        //单元格高度赋值
        gridy = itemsize.y;
        //设置未滑动到底部
        isbottom = false;
    }
    /// <summary>
    /// 检测单元格是否需要移动
    /// </summary>
    public void CheckItemposition(Vector2 vec)
    {

        // Each call moves at most one item down and one up, so a jump of several rows is caught up
        // only over later calls.
        if (maxnumber > maxshow)
        {
            //遮罩面板向上移动时候，高度减小  offsetmax.x是右上角相对右上角线的距离，offsetmax.y是右上角相对左下角相对线的距离
            topy = gridrect.offsetMax.y;


            //向下移动时候，检测item是否需要移动
            if (topy >= gridy * (positionmode + 1) && topy < (maxnumber - maxshow) * gridy)
            {
                // Example: gridy 100, maxshow 5, positionmode 0. At topy 100 item 0 moves down by
                // 500 into row 5, and positionmode becomes 1.
                movedone = itemlist[positionmode % maxshow];
                Changeitemup(movedone);
                isbottom = false;
			}
			//向上移动时候，检测是否需要移动
            if (topy <= positionmode * gridy && positionmode >= 0 && (positionmode - 1) % maxshow >= 0)
            {
                // When positionmode is 0, (positionmode - 1) % maxshow is -1 because C# keeps the
                // dividend's sign, so no item moves above the first row.
                movedone = itemlist[(positionmode - 1) % maxshow];
                Changeitemdown(movedone);
                isbottom = false;
            }
            //到达content的顶部后，index全部为头几个数据
            if (!isbottom && topy > (maxnumber - maxshow) * gridy)
            {
                // isbottom keeps this layout from being redone on every scroll event while the
                // view stays past the end. Either move above resets it.
                Changeitemtop();
                isbottom = true;
            }

        }
        else
        {
            //数据量少于一屏幕显示数据
        }
    }
    /// <summary>
    /// 改变下方的单元数据到最上方
    /// </summary>
    /// <param name="GOup">被改变的单元体</param>
    public virtual void Changeitemup(GameObject GOup)
    {
        // 改变单元内容位置
        GOup.transform.GetComponent<RectTransform>().anchoredPosition -= new Vector2(0, gridy * maxshow);
        positionmode++;
    }


    /// <summary>
    /// 改变上方的单元数据到最下方
    /// </summary>
    /// <param name="GOdown">被改变的单元体</param>
    public virtual void Changeitemdown(GameObject GOdown)
    {

        // 改变单元内容位置
        GOdown.transform.GetComponent<RectTransform>().anchoredPosition += new Vector2(0, gridy * maxshow);
        positionmode--;

    }
    /// <summary>
    /// 改变单元体数据到content顶部
    /// </summary>
    public virtual void Changeitemtop()
    {
        Debug.Log("content到达最高点");
        // Example: maxnumber 12, maxshow 5 gives dif 7, times 1, remaining 2. Items 0 and 1 go to
        // rows 10 and 11 and items 2 to 4 to rows 7 to 9, which are the last five rows.
        int dif = maxnumber - maxshow;
        int times = dif / maxshow;
        int remaining = dif % maxshow;
        Vector2 temppos = itemlist[0].transform.GetComponent<RectTransform>().anchoredPosition;
        for (int i = 0; i < remaining; i++)
        {
            itemlist[i].transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(temppos.x, -itemsize.y / 2.0f - (times + 1) * gridy * maxshow - i * gridy);
        }
        //位置归位
        for (int i = remaining; i < maxshow; i++)
        {
            itemlist[i].transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(temppos.x, -itemsize.y / 2.0f - times * maxshow * gridy - i * gridy);
        }
        // positionmode then marks row 7, the first row of the last window in that example.
        positionmode = dif;
    }
    /// <summary>
    /// 改变单元体数据到content底部
    /// </summary>
    public virtual void Changeitembottom()
    {
        // Puts all items back in rows 0 to maxshow - 1 and restarts the row count, the inverse of
        // Changeitemtop.
        Vector2 temppos = itemlist[0].transform.GetComponent<RectTransform>().anchoredPosition;
        for (int i = 0; i < maxshow; i++)
        {
            itemlist[i].transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(temppos.x, -itemsize.y / 2.0f - i * gridy);
        }
        positionmode = 0;
    }
    /// <summary>
    /// 设置单元的内容，通过lua修改。
    /// </summary>
    /// <param name="GO">被修改的Item.</param>
    public virtual void Setcontent(GameObject GO)
    {

    }

    private void Recheck()
    {
        // Re-runs the check only when topy lies outside the band between positionmode and
        // positionmode + 1 rows.
        topy = gridrect.offsetMax.y;
        //向下移动时候，检测
        if (topy >= gridy * positionmode && topy <= gridy * (positionmode + 1))
        {
            //当前显示的位置不需要调节
        }
        else
        {
            CheckItemposition(new Vector2(0, 0));
        }
    }



    /// <summary>
    /// 滚动条移动到指定高度，target从1开始。
    /// </summary>
    public virtual void JumpTo(int target)
    {
        //吧target换算成目标距离顶部的高度
        float targetY =(target-1) *gridy;
        //使用漫游到达目标高度
        StartCoroutine(Moveto(targetY));
    }

    /// <summary>
    /// 50 steps about 0.01 seconds apart. Each step adds a quarter of the gap between targetY and
    /// offsetMax.y to the grid's local y, then rechecks items so recycling follows the motion.
    /// </summary>
    IEnumerator Moveto(float targetY)
    {
        for (int i = 0; i < 50; i++)
        {
            //当前距离顶部高度
            float topy = gridrect.offsetMax.y;
            //每次移动距离目标差的1/4，距离越小速度越慢
            float move = (targetY - topy) / 4;
            gridrect.localPosition += new Vector3(0, move, 0);
            CheckItemposition(new Vector2(0, 0));
            yield return new WaitForSeconds(0.01f);
        }
    }
}

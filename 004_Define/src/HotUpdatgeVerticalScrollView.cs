/*
 * Shows a long vertical list with a small ring of pooled item views, moving whichever item scrolls
 * off the top or bottom over to the other end. Awake caches Content, its grid and one row step but
 * does not subscribe to scrolling, so AddListener must be called for recycling to run.
 * InitCurrentNodes builds the ring of shown items and resets the state that OnValueChange uses.
 * moveCount starts at 1 and rises as content moves up; each rise means one more row has been moved
 * from top to bottom. Lua hooks run for init, getting, caching and each move.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 垂直滚动视图视图
/// </summary>
public class HotUpdatgeVerticalScrollView : HotUpdateMono
{
    /// <summary>
    /// 网格布局组件
    /// </summary> 
    protected GridLayoutGroup grid;
    /// <summary>
    /// 滚动视图
    /// </summary>
    protected ScrollRect scrollView;
    /// <summary>
    /// 滚动视图容器
    /// </summary>
    protected RectTransform content;
    /// <summary>
    /// 当前节点集合
    /// </summary>
    protected LinkedList<HotUpdateUiItem> currentNodes;
    /// <summary>
    /// 当前节点
    /// </summary>
    protected Node<HotUpdateUiItem> currentNode;
    /// <summary>
    /// 网格大小
    /// </summary>
    protected float gridSize;
    /// <summary>
    /// 展示数量包括预留项
    /// </summary>
    protected int displayCount;
    /// <summary>
    /// 列表总数
    /// </summary>
    protected int contentCount;
    protected string itemScript;
    //prefab
    protected string prefabName;

    /// <summary>
    /// Starts at 1, so the first upward boundary is one step, e.g. y &gt; 110.
    /// </summary>
    protected int moveCount = 1;

    protected void Awake()
    {
        content = transform.Find("Content").GetComponent<RectTransform>();
        grid = content.GetComponent<GridLayoutGroup>();
        scrollView = GetComponent<ScrollRect>();
        currentNodes = new LinkedList<HotUpdateUiItem>();
        // One row step is a cell height plus spacing, e.g. 100 + 10 = 110.
        gridSize = grid.cellSize.y + grid.spacing.y;
        scrollView.movementType = ScrollRect.MovementType.Unrestricted;
        LuaManager.Instance.InitLuaTable(GetType().Name);
    }



    void OnValueChange(Vector2 vec)
    {
        //确定上边和左边有数据遮挡时不会复位
        if (content.anchoredPosition.y >= (contentCount - displayCount) * gridSize && moveCount == contentCount - displayCount)
        {

            // Bottom end: with contentCount 10 and displayCount 4, y at or past 660 while
            // moveCount is already 6 brings in no further row.
            return;

        }
        if (content.anchoredPosition.y <= 0 && moveCount == 1)
        {

            // Top edge: y at or below 0 while moveCount is still 1 has no earlier row to bring
            // back.
            return;

        }
        // Checked before either branch, so the first scroll past both edge tests disables the
        // grid, after which the manual positions set below are kept; inertia goes back on at the
        // same time.
        if (grid.enabled == true)
        {
            scrollView.inertia = true;
            grid.enabled = false;
        }


        // Content rose past moveCount steps, e.g. y > 110 while moveCount is 1: the top item goes
        // one step below the tail, currentNode advances and the next boundary becomes 220.
        if (content.anchoredPosition.y > moveCount * gridSize)
        {
            currentNode.data.rectTransform.localPosition = currentNode.before.data.rectTransform.localPosition + new Vector3(0, -gridSize);
            OnMoveUp(currentNode.data);
            currentNode = currentNode._next;
            moveCount++;
        }
        // Content fell below (moveCount − 1) steps, e.g. y < 110 after moveCount became 2: the
        // tail item returns one step above the head.
        if (content.anchoredPosition.y < (moveCount - 1) * gridSize)
        {
            currentNode = currentNode.before;
            // onMoveDown runs before the item is repositioned, while onMoveUp runs after; a Lua
            // hook reading positions sees the old place here.
            OnMoveDown(currentNode.data);
            currentNode.data.rectTransform.localPosition = currentNode._next.data.rectTransform.localPosition + new Vector3(0, gridSize);
            moveCount--;
        }
    }

    public override void RegisterLuaScript(string script)
    {
        // Running Lua init right after registering also resets moveCount to 1.
        base.RegisterLuaScript(script);
        Init();
    }

    public void Init()
    {
        ExecuteFunction("init");
        moveCount = 1;
    }

    /// <summary>
    /// 滚动列表移动到初始位置
    /// </summary>
    public void InitContentPos()
    {
        // Only y is reset; moveCount and item positions are left as they are.
        content.anchoredPosition = new Vector2(content.anchoredPosition.x, 0);
    }

    /// <summary>
    /// 弹性的移动（超出范围后会反弹回来）
    /// </summary>
    public void SetElasticMovementType()
    {
        scrollView.movementType = ScrollRect.MovementType.Elastic;
    }

    /// <summary>
    /// 不受限制的移动
    /// </summary>
    public void SetUnrestrictedMovementType()
    {
        scrollView.movementType = ScrollRect.MovementType.Unrestricted;
        // Inertia is turned off here; OnValueChange turns it on again the next time it disables
        // the grid.
        scrollView.inertia = false;
    }

    /// <summary>
    /// 受限制的移动
    /// </summary>
    public void SetClampedMovementType()
    {
        scrollView.movementType = ScrollRect.MovementType.Clamped;
    }

    /// <summary>
    /// 给滚动列表添加监听
    /// </summary>
    public void AddListener()
    {
        // The only place this class subscribes OnValueChange.
        scrollView.onValueChanged.AddListener(OnValueChange);
    }

    /// <summary>
    /// 给滚动列表移除监听
    /// </summary>
    public void RemoveListener()
    {
        // Removes every listener on onValueChanged, not only OnValueChange.
        scrollView.onValueChanged.RemoveAllListeners();
    }

    /// <summary>
    /// 遍历链表，执行委托事件
    /// </summary>
    public void ErgodicCurrentNode()
    {
        // Visits only ring members, following _next until back at root; nodes cached outside the
        // ring are skipped.
        Node<HotUpdateUiItem> node = currentNodes.root;
        if (node == null)
        {
            return;
        }
        do
        {
            ExecuteFunction("onDefineFunction", node.data);
            node = node._next;

        } while (node != null && node != currentNodes.root);
    }

    public void Close()
    {
        // Each ring item gets Lua's onCacheItem and returns to UIRoot's cache; the nodes stay in
        // currentNodes for reuse.
        Node<HotUpdateUiItem> node = currentNodes.root;
        if (node == null)
        {
            return;
        }
        do
        {
            ExecuteFunction("onCacheItem", node.data);
            UIRoot.Instance.CacheUiItem(node.data.transform);
            node = node._next;
        } while (node != null && node != currentNodes.root);
    }


    public void InitCurrentNodes(int itemCount)
    {
        // Re-enabling the grid lets it lay out the shown items from the top again.
        grid.enabled = true;
        moveCount = 1;

        //设置滚动列表的大小
        Vector2 size = content.sizeDelta;
        // Height is itemCount rows, e.g. 10 items × 110 = 1100.
        content.sizeDelta = new Vector2(size.x, itemCount * gridSize);
        // One extra row beyond displayCount is kept ready to enter: itemCount 10 and displayCount
        // 4 give 5; itemCount 3 gives 3.
        int currentShowCount = Mathf.Min(itemCount, displayCount + 1);
        //初始化缓存中的对象
        if (currentShowCount > currentNodes.Count)
        {
            int num = currentShowCount - currentNodes.Count;
            for (int i = 0; i < num; i++)
            {
                CreateContentItem();
            }
        }

        //把克隆体放置进链表中
        Node<HotUpdateUiItem> node = currentNodes.root;
        // Every node is visited in list order via next; the first currentShowCount are shown and
        // passed to onGetItem, the rest are cached.
        for (int i = 0; i < currentNodes.Count; i++)
        {
            if (i < currentShowCount)
            {
                UIRoot.Instance.GetItem(node.data.transform, content);
                node.data.transform.localScale = Vector3.one;
                ExecuteFunction("onGetItem", node.data);
            }
            else
            {
                ExecuteFunction("onCacheItem", node.data);
                UIRoot.Instance.CacheUiItem(node.data.transform);
            }
            // The last shown node links back to root and becomes last; with itemCount 0 nothing
            // matches and no ring is closed.
            if (i == currentShowCount - 1)
            {
                node._next = currentNodes.root;
                currentNodes.root.before = node;
                currentNodes.last = node;
            }
            else
            {
                node._next = node.next;
            }
            node = node.next;
        }
        currentNode = currentNodes.root;
    }

    protected void CreateContentItem()
    {
        // Each new item comes from the pool and gets the item Lua script before joining the list.
        HotUpdateUiItem gameObj = GenericityPool<HotUpdateUiItem>.GetGameObject("UI", "MainUIScene", prefabName, Vector3.zero, Quaternion.identity);
        gameObj.RegisterLuaScript(itemScript);
        currentNodes.Add(gameObj);
    }
    protected void OnMoveUp(HotUpdateUiItem currentNode)
    {
        currentNode.ExecuteFunction("onMoveUp");
    }
    protected void OnMoveDown(HotUpdateUiItem currentNode)
    {
        currentNode.ExecuteFunction("onMoveDown");
    }

}

/*
 * Shows a long horizontal list with a small ring of pooled item views, moving whichever item
 * scrolls off one edge over to the other edge. Awake caches the Content rect, its grid and the
 * width of one step, and subscribes OnValueChange. RegisterLuaScript then runs the Lua init.
 * InitCurrentNodes must run before scrolling: it creates or reuses items, parents the shown ones
 * under Content and links them into the ring that OnValueChange walks through _next and before.
 * moveCount counts how far the view has shifted in steps, starting at −1 and falling as content
 * moves left, and Lua hooks run as items are got, cached or moved.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HotUpdatgeHoriziontalScrollView : HotUpdateMono
{
    protected GridLayoutGroup grid;
    protected ScrollRect scrollView;
    protected RectTransform content;
    protected LinkedList<HotUpdateUiItem> currentNodes;
    protected Node<HotUpdateUiItem> currentNode;
    protected float gridSize;
    protected int displayCount;
    protected int contentCount;
    protected string itemScript;
    protected string prefabName;

    /// <summary>
    /// Left boundary index: content x below moveCount * gridSize triggers a recycle.
    /// </summary>
    protected int moveCount = -1;

    protected void Awake()
    {
        content = transform.Find("Content").GetComponent<RectTransform>();
        grid = content.GetComponent<GridLayoutGroup>();
        scrollView = GetComponent<ScrollRect>();
        scrollView.onValueChanged.AddListener(OnValueChange);
        currentNodes = new LinkedList<HotUpdateUiItem>();
        // One step is a cell plus its spacing, e.g. 100 + 10 = 110; every threshold in
        // OnValueChange is a multiple of it.
        gridSize = grid.cellSize.x + grid.spacing.x;
        scrollView.movementType = ScrollRect.MovementType.Unrestricted;
        LuaManager.Instance.InitLuaTable(GetType().Name);

    }
    void OnValueChange(Vector2 vec)
    {
        //确定上边和左边有数据遮挡时不会复位
        if (content.anchoredPosition.x < -(contentCount - displayCount) * gridSize && moveCount == -(contentCount - displayCount))
        {
            // Far end: with contentCount 10 and displayCount 4, x below −660 while moveCount is
            // already −6 means there is no further item to bring in, so nothing moves.
            return;
        }
        // Start edge: x dragged past 0 while moveCount is still −1 has no earlier item to bring
        // back, so nothing moves.
        if (content.anchoredPosition.x > 0 && moveCount == -1)
        {
            return;
        }
        // Content passed the next left boundary, e.g. x < −110 while moveCount is −1: the head
        // item goes one step right of the ring's tail, currentNode advances and the boundary moves
        // to −220.
        if (content.anchoredPosition.x < moveCount * gridSize)
        {
            // The first recycle turns the grid off so it no longer lays out children and the
            // manual positions set below stick; inertia is switched back on at the same time.
            if (grid.enabled == true)
            {
                scrollView.inertia = true;
                grid.enabled = false;
            }
            currentNode.data.rectTransform.anchoredPosition = currentNode.before.data.rectTransform.anchoredPosition + new Vector2(gridSize, 0);
            OnMoveLeft(currentNode.data);
            currentNode = currentNode._next;
            moveCount--;
        }
        // Moving back right past (moveCount + 1) steps, e.g. x > −110 after moveCount became −2,
        // takes the tail item and places it one step left of the current head. Each callback moves
        // at most one item each way.
        if (content.anchoredPosition.x > (moveCount + 1) * gridSize)
        {
            currentNode = currentNode.before;
            currentNode.data.rectTransform.anchoredPosition = currentNode._next.data.rectTransform.anchoredPosition + new Vector2(-gridSize, 0);
            OnMoveRight(currentNode.data);
            moveCount++;
        }
    }

    public override void RegisterLuaScript(string script)
    {
        base.RegisterLuaScript(script);
        // Running Lua init right after registering also resets moveCount to its start value.
        Init();
    }

    protected void Init()
    {
        ExecuteFunction("init");
        moveCount = -1;
    }

    /// <summary>
    /// 滚动列表移动到初始位置
    /// </summary>
    public void InitContentPos()
    {
        // Only x is reset; moveCount and the item positions are left as they are.
        content.anchoredPosition = new Vector2(0, content.anchoredPosition.y);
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
        // Visits only the ring built by InitCurrentNodes, following _next until it is back at
        // root, so nodes left cached outside the ring are skipped.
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

    /// <summary>
    /// 关闭面板
    /// </summary>
    public void Close()
    {
        // Each ring item gets Lua's onCacheItem and is handed to UIRoot's cache; the nodes stay in
        // currentNodes and are reused by later InitCurrentNodes calls.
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

    /// <summary>
    /// 初始化当前节点
    /// </summary>
    protected void InitCurrentNodes(int itemCount)
    {
        // The grid is re-enabled so it lays the shown items out again from the start, and
        // moveCount returns to −1.
        grid.enabled = true;
        moveCount = -1;

        //设置滚动列表的大小
        Vector2 size = content.sizeDelta;
        // Width covers the whole list of contentCount cells, not only the shown ones.
        content.sizeDelta = new Vector2(contentCount * gridSize, size.y);
        // One item more than displayCount is kept so a cell is ready to enter as another leaves:
        // itemCount 10 and displayCount 4 give 5; itemCount 3 gives 3.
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
        // Goes through every node in list order via next: the first currentShowCount are parented
        // under Content and passed to onGetItem, the rest go back to the cache.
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
            // The last shown node links back to root and becomes last, closing the ring; with
            // itemCount 0 no node matches, so every node is cached and no ring is closed.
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

    /// <summary>
    /// 创建滚动列表中节点
    /// </summary>
    protected void CreateContentItem()
    {
        // Each new item comes from the pool and gets the item Lua script before it joins the list.
        HotUpdateUiItem gameObj = GenericityPool<HotUpdateUiItem>.GetGameObject("UI", "MainUIScene", prefabName, Vector3.zero, Quaternion.identity);
        gameObj.RegisterLuaScript(itemScript);
        currentNodes.Add(gameObj);
    }
    protected void OnMoveLeft(HotUpdateUiItem currentNode)
    {
        currentNode.ExecuteFunction("onMoveLeft");
    }
    protected void OnMoveRight(HotUpdateUiItem currentNode)
    {
        currentNode.ExecuteFunction("onMoveRight");
    }
}

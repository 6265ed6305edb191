/*
 * Loads the Lua module named after the runtime class when the element wakes, and calls that
 * module's onStart hook on Start.
 */
using UnityEngine;

public class HotUpdateUiItem : HotUpdateMono
{
    public RectTransform rectTransform { get; private set; }
    void Awake()
    {
        // Cached so the scroll views can move this item directly through
        // rectTransform.anchoredPosition and localPosition.
        rectTransform = GetComponent<RectTransform>();
        LuaManager.Instance.InitLuaTable(GetType().Name);
    }

    private void Start()
    {
        ExecuteFunction("onStart");
    }
}

/*
 * The per-scene UI root. Awake makes it Instance, resets ads, binds the UILuaRoot Lua table and
 * initialises the coroutine manager with it. Start runs Lua onStart and seeds the box and title
 * count records when they still hold -1. It reparents pooled UI items, runs coroutines with
 * completion callbacks, and copies coin and ruby changes into Static.Player before notifying
 * listeners. Each frame it passes the update to LuaManager and tracks whether a held pointer is
 * over UI. OnDestroy clears pools and caches, then calls Lua onDestroy and finally the onDestroy
 * delegate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Define;
using ProtoBuf;
using UnityEngine.Networking;
using UnityEngine.EventSystems;

public class UIRoot : MonoBehaviour
{
    public static UIRoot Instance;

    List<HeroInfo> heroList = new List<HeroInfo>();

    private bool isDown;
    private bool isUi = false;

    private Action onCoinChange;
    private Action onRubyChange;
    public Action onDestroy;

    private LuaObject uiLuaRoot;

    void Awake()
    {
        Instance = this;

        AdvertisementManager.Instance.Reset();
        LuaManager.Instance.InitLuaTable("UILuaRoot", "UILuaRoot", this, out uiLuaRoot);
        LuaManager.Instance.InitFunction();

        // This handler runs last in OnDestroy, after executeFunction "onDestroy", and drops the
        // Lua object. Nothing may use uiLuaRoot after it.
        onDestroy += () =>
        {
            uiLuaRoot.onDestroy(this);
            uiLuaRoot = null;
        };

        Singleton<CoroutineManager>.Instance.Init(this);
    }

    // Use this for initialization
    void Start()
    {
        isDown = false;
        RankFameManager.Instance.CalcRankLevel();
        uiLuaRoot.executeFunction(this, "onStart");

        // -1 marks an unset record. With 10 boxes in the shop the record becomes 7.
        if (BoxPanel.BoxCountRecord == -1)
        {
            BoxPanel.BoxCountRecord = Static.Shop.Boxlist.Count - 3;
        }
        if (TitlePanel.TitleCountRecord == -1)
        {
            TitlePanel.TitleCountRecord = Static.Player.Unlocked_Title.Count;
        }
    }

    public void Print()
    {
        Debug.Log("print");
    }

    public void CacheUiItem(Transform item)
    {
        // Parks an item under the root as a cache and zeroes its local position. Items already
        // parked here are left as they are.
        if (item.parent != this.transform)
        {
            item.SetParent(this.transform);
            item.transform.localPosition = Vector3.zero;
        }
    }

    public void GetItem(Transform item, Transform parent)
    {
        if (item.parent != parent)
        {
            // With worldPositionStays false, the item keeps its local layout values under the new
            // parent.
            item.SetParent(parent, false);
        }
    }

    public void YieldAndCallback(object to_yield, Action callback)
    {
        StartCoroutine(CoBody(to_yield, callback));
    }

    IEnumerator CoBody(object to_yield, Action callback)
    {
        // An IEnumerator runs as a nested coroutine, so the callback waits for it to finish. Other
        // objects, such as a yield instruction or null, are yielded directly, and the callback
        // runs after them.
        if (to_yield is IEnumerator)
        {
            yield return StartCoroutine((IEnumerator)to_yield);
        }
        else
        {
            yield return to_yield;
        }
        if (callback != null) callback();
    }

    public void AddChangeCoinEvent(Action action)
    {
        // Listeners accumulate with each call. The coin list is cleared in OnDestroy.
        onCoinChange += action;
    }

    public void OnChangeCoin(int coin)
    {
        // The new value is stored before listeners run, so they read the updated amount.
        Static.Player.GoldCoin = coin;
        if (onCoinChange != null)
        {
            onCoinChange();
        }
    }

    public void AddChangeRubyEvent(Action action)
    {
        onRubyChange += action;
    }

    public void OnChangeRuby(int ruby)
    {
        Static.Player.Ruby = ruby;
        if (onRubyChange != null)
        {
            onRubyChange();
        }
    }

    void OnDestroy()
    {
        Multilingual.DeleteMultilingual();
        FunctionExtend.Clear();
        GenericityPool<UsedIDItem>.Clear();
        GenericityPool<ServerItem>.Clear();
        GenericityPool<RankItem>.Clear();
        GenericityPool<BoxResultItem>.Clear();
        GenericityPool<AchievementItem>.Clear();
        GenericityPool<ShopItem>.Clear();
        GenericityPool<HotUpdateUiItem>.Clear();
        GenericityPool<TitleItem>.Clear();
        AvatarSystem.Instance.Clear();
        Pool.Clear();
        BoothManager.Instance.DisposeAllPanel();
        DontDestroyCanvas.Instance.ClearBusinessHandler();
        onCoinChange = null;
        uiLuaRoot.executeFunction(this, "onDestroy");
        if (onDestroy != null)
        {
            onDestroy();
        }
        onDestroy = null;
    }

    // Update is called once per frame
    void Update()
    {
        // Release is checked before press, so a press and release in the same frame leave isDown
        // true.
        if (Input.GetMouseButtonUp(0))
        {
            isDown = false;
        }
        if (Input.GetMouseButtonDown(0))
        {
            isDown = true;
        }

        LuaManager.Instance.OnUpdate(Time.deltaTime);

        // isUi is refreshed only while the pointer is held and keeps its last value otherwise.
        if (isDown)
        {
            // GetTouch(0) would throw when there is no touch, as with a mouse press in the editor, so
            // the pointer is then checked without a finger id.
            isUi = Input.touchCount > 0 ? EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) : EventSystem.current.IsPointerOverGameObject();
        }
    }

    /// <summary>
    /// Builds a SELL request for this player and device, posts it as JSON in the WEAPON form field
    /// to UploadData.Server and logs the reply text.
    /// </summary>
    IEnumerator InstanceWeapon()
    {
        WWWForm form = new WWWForm();

        WeaponControl control = new WeaponControl();
        control.OnlyCode = Static.Player.OnlyCode;
        control.DeviceUniqueIdentifier = SystemInfo.deviceUniqueIdentifier;
        control.state = WeaponState.SELL;

        form.AddField("WEAPON", Json.GetJson(control));
        WWW w = new WWW(UploadData.Server, form);
        yield return w;
        Debug.Log(w.text);
    }
}

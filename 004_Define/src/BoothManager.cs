/*
 * Keeps UI panels in a lazily created singleton. panelDict holds each instantiated panel by name,
 * and panelStack orders the open panels, with the active panel on top. A panel is instantiated
 * from an asset bundle the first time PanelPush asks for it, or earlier through PreloadingPanel,
 * and it receives OnStart once. Pushing pauses the old top and enters the new panel; popping exits
 * the top and resumes the panel below it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class BoothManager
{
    static readonly object obj = new object();

    private static BoothManager instance;
    public Dictionary<string, PanelBase> panelDict;
    Stack<PanelBase> panelStack;

    public int aaaaaa;

    private BoothManager()
    {
        panelDict = new Dictionary<string, PanelBase>();
        panelStack = new Stack<PanelBase>();
    }

    /// <summary>
    /// 单例模式
    /// </summary>
    public static BoothManager Instance
    {
        get
        {
            if (instance == null)
            {
                // The instance is checked again inside the lock, so a thread that waited here does
                // not build a second one.
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new BoothManager();
                    }
                }
            }
            return instance;
        }
    }

    //为向面板按钮添加事件(按钮命名必须为XXXX-panelname)
    public void RegisterPushPanelButtonEvent(Button button, Transform parent)
    {
        string panelName = button.name;
        if (!panelName.Contains("-"))
        {
            Debug.LogError(button.name + " 该按钮命名不规范");
            return;
        }

        // Keeps the text after the first dash, e.g. "Btn-Shop" gives "Shop" and "A-B-C" gives
        // "B-C".
        panelName = panelName.Substring(panelName.IndexOf("-") + 1);

        button.onClick.AddListener(() =>
        {
            PanelPush(panelName, parent);
        });


    }

    //得到指定面板
    public PanelBase GetPanel(string panelName)
    {
        if (panelName.Contains("Panel"))
        {
            // Cuts from the last "Panel" to the end, so "ShopPanel" looks up "Shop"; a panel that
            // was never loaded returns null.
            panelName = panelName.Remove(panelName.LastIndexOf("Panel"));
        }

        if (!panelDict.ContainsKey(panelName))
        {
            return null;
        }

        return panelDict[panelName];
    }

    //从assetbundle中获取面板
    private void GetPanelBase(string panelName, Transform parent = null)
    {
        if (panelDict.ContainsKey(panelName))
        {
            Debug.LogError(panelName + "该面板已获得");
        }

        GameObject panelObject = GameObject.Instantiate(AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", panelName)) as GameObject;
        PanelBase panelBase = panelObject.GetComponent<PanelBase>();
        panelBase.OnStart();
        // Dictionary.Add throws on a duplicate name, which is why PanelPush calls this only when
        // the name is absent.
        panelDict.Add(panelName, panelBase);
    }

    /// <summary>
    /// 初始化预备面板
    /// </summary>
    /// <param name="panelName"></param>
    public void PreloadingPanel(string panelName)
    {
        GameObject panelObject = GameObject.Instantiate(AssetBundleManager.Instance.LoadAsset("UI", "MainUIScene", panelName)) as GameObject;
        PanelBase panelBase = panelObject.GetComponent<PanelBase>();
        panelBase.OnStart();
        panelDict.Add(panelName, panelBase);
        // Loads the same way as GetPanelBase, but the panel starts hidden and is not pushed;
        // preloading a name twice makes Add throw.
        panelBase.gameObject.SetActive(false);
    }

    /// <summary>
    /// 压入面板，核心代码
    /// </summary>
    public void PanelPush(string panelName, Transform parent = null)
    {
        if (!panelDict.ContainsKey(panelName))
        {
            GetPanelBase(panelName, parent);
        }
        PanelBase panelbase = panelDict[panelName];
        if (panelStack.Contains(panelbase))
        {
            Debug.LogError(panelbase.name + "该面板已存在");
        }

        // Pausing the old top before the push leaves only the newest panel un-paused.
        if (panelStack.Count > 0)
        {
            panelStack.Peek().OnPanelPause();
        }
        panelStack.Push(panelbase);
        panelbase.OnPanelEnter();

    }

    /// <summary>
    /// 弹出面板，核心代码
    /// </summary>
    public void PanelPop()
    {
        // The last panel is never popped, so Peek after Pop always finds a panel.
        if (panelStack.Count <= 1)
        {
            return;
        }
        PanelBase panel = panelStack.Pop();
        panel.OnPanelExit();
        panelStack.Peek().OnPanelResume();
    }


    //抛出并回收面板
    public void DisposeAllPanel()
    {
        // Only drops the references; panels are neither exited nor destroyed here.
        panelStack.Clear();
        panelDict.Clear();
    }

}

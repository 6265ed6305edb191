/*
 * Abstract base for UI panels run by a panel stack: each subclass supplies a start hook and enter,
 * pause, resume and exit callbacks, plus a CanvasGroup for fading.
 */
using UnityEngine;

public abstract class PanelBase : HotUpdateMono
{
    /// <summary>渐隐面板组件</summary>
    public CanvasGroup canvasGroup;

    /// <summary>启动接口（相当于Start函数）</summary>
    public abstract void OnStart();

    /// <summary>进入面板时执行函数</summary>
    public abstract void OnPanelEnter();

    /// <summary>面板暂停时执行函数</summary>
    public abstract void OnPanelPause();

    /// <summary>面板恢复显示时执行函数</summary>
    public abstract void OnPanelResume();

    /// <summary>退出面板时执行函数</summary>
    public abstract void OnPanelExit();
}

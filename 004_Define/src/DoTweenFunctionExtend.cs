/*
 * Lets Tweener chains keep their Tweener type. Each method forwards to DOTween's settings or
 * control extension and returns that call's result as a Tweener, so a chain such as
 * tween.SetEase(e).SetLoops(n).OnComplete(cb) stays typed as Tweener. Because these methods are
 * non-generic, C# overload resolution prefers them over DOTween's generic versions whenever the
 * receiver is typed Tweener.
 */
using UnityEngine;
using DG.Tweening;

public static class DoTweenFunctionExtend
{
    /// <summary>
    /// Each wrapper names the library class explicitly rather than calling the method as an
    /// extension. Writing tweener.SetRelative() here would resolve back to this same non-generic
    /// overload and recurse without end.
    /// </summary>
    public static Tweener SetRelative(this Tweener tweener)
    {
        tweener = TweenSettingsExtensions.SetRelative(tweener);
        return tweener;
    }
    public static Tweener SetAutoKill(this Tweener tweener, bool autoKillOnCompletion)
    {
        tweener = TweenSettingsExtensions.SetAutoKill(tweener, autoKillOnCompletion);
        return tweener;
    }
    /// <summary>
    /// Unlike its neighbours, this forwards to TweenExtensions, which holds the control calls, not
    /// the settings calls. It pauses the tween at once rather than configuring it.
    /// </summary>
    public static Tweener Pause(this Tweener tweener)
    {
        tweener = TweenExtensions.Pause(tweener);
        return tweener;
    }
    public static Tweener SetEase(this Tweener tweener, Ease ease)
    {
        tweener = TweenSettingsExtensions.SetEase(tweener, ease);
        return tweener;
    }
    public static Tweener SetLoops(this Tweener tweener, int loops, LoopType loopType)
    {
        tweener = TweenSettingsExtensions.SetLoops(tweener, loops, loopType);
        return tweener;
    }
    /// <summary>
    /// This leaves the loop type to the library's default, unlike the overload above it.
    /// </summary>
    public static Tweener SetLoops(this Tweener tweener, int loops)
    {
        tweener = TweenSettingsExtensions.SetLoops(tweener, loops);
        return tweener;
    }

    public static Tweener OnComplete(this Tweener tweener, TweenCallback action)
    {
        tweener = TweenSettingsExtensions.OnComplete(tweener, action);
        return tweener;
    }
    public static Tweener OnKill(this Tweener tweener, TweenCallback action)
    {
        tweener = TweenSettingsExtensions.OnKill(tweener, action);
        return tweener;
    }
    public static Tweener OnPause(this Tweener tweener, TweenCallback action)
    {
        tweener = TweenSettingsExtensions.OnPause(tweener, action);
        return tweener;
    }
    public static Tweener OnPlay(this Tweener tweener, TweenCallback action)
    {
        tweener = TweenSettingsExtensions.OnPlay(tweener, action);
        return tweener;
    }
    public static Tweener OnRewind(this Tweener tweener, TweenCallback action)
    {
        tweener = TweenSettingsExtensions.OnRewind(tweener, action);
        return tweener;
    }
    public static Tweener OnStart(this Tweener tweener, TweenCallback action)
    {
        tweener = TweenSettingsExtensions.OnStart(tweener, action);
        return tweener;
    }
    public static Tweener OnStepComplete(this Tweener tweener, TweenCallback action)
    {
        tweener = TweenSettingsExtensions.OnStepComplete(tweener, action);
        return tweener;
    }
    public static Tweener OnUpdate(this Tweener tweener, TweenCallback action)
    {
        tweener = TweenSettingsExtensions.OnUpdate(tweener, action);
        return tweener;
    }
    /// <summary>
    /// The int passed to the callback is the index of the waypoint reached.
    /// </summary>
    public static Tweener OnWaypointChange(this Tweener tweener, TweenCallback<int> action)
    {
        tweener = TweenSettingsExtensions.OnWaypointChange(tweener, action);
        return tweener;
    }
}

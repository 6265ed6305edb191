// The scenes of the build: each scene's root objects and their MonoBehaviours, as the code
// expects to find them there (the scene files themselves are not in the repo). The scene
// groups stand in the other Scenes.*.cs files.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class Scenes
{
    public static void Register()
    {
        Start();
        Battle();
        Tools();
        Novice();
        Lobby();
        Match();
        Legacy();
    }

    static GameObject Root(string name, params Type[] components)
    {
        return GameObject.CreatePlaceholder(name, components);
    }

    /// <summary>The main camera and the event system every scene has.</summary>
    static void Camera()
    {
        Root("Main Camera", typeof(Camera)).tag = "MainCamera";
        Root("EventSystem", typeof(EventSystem));
    }

    /// <summary>A button that calls down when pressed and up when let go (an EventTrigger, as the prefab carries it).</summary>
    static void Press(Button button, Action down, Action up)
    {
        EventTrigger trigger = button.gameObject.AddComponent<EventTrigger>();
        foreach (var (type, call) in new[] { (EventTriggerType.PointerDown, down), (EventTriggerType.PointerUp, up) })
        {
            var entry = new EventTrigger.Entry { eventID = type };
            entry.callback.AddListener(e => call());
            trigger.triggers.Add(entry);
        }
    }

    /// <summary>A placeholder clip (clips are art): its length and the events it raises at their times.</summary>
    static AnimationClip Clip(float length, params AnimationEvent[] events)
    {
        return new AnimationClip { length = length, events = events };
    }

    static AnimationEvent Event(float time, string function, string argument = null)
    {
        return new AnimationEvent { time = time, functionName = function, stringParameter = argument };
    }
}

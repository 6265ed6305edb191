// Stand-in for UnityEngine.Input, Touch, TouchPhase and KeyCode: input state set by the caller, read by the code each frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> wanted = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
        /// <summary>
        /// These touches, with the phases given, are reported unchanged every frame until
        /// SetTouches is called again. In Unity, a touch moves through its phases from frame to
        /// frame, for example from Began to Stationary.
        /// </summary>
        static Touch[] touchList = new Touch[0];

        /// <summary>Stand-in only: holds or releases a key; GetKeyDown/Up see the change in the next frame.</summary>
        public static void SetKey(KeyCode key, bool down) { if (down) wanted.Add(key); else wanted.Remove(key); }
        /// <summary>Stand-in only: holds or releases mouse button 0, 1 or 2.</summary>
        public static void SetMouseButton(int button, bool down) { SetKey(KeyCode.Mouse0 + button, down); }
        /// <summary>Stand-in only: the touches reported from now on.</summary>
        public static void SetTouches(params Touch[] touches) { touchList = touches ?? new Touch[0]; }

        public static Vector3 mousePosition { get; set; }
        public static Touch[] touches { get { return touchList.ToArray(); } }
        public static Touch GetTouch(int index) { return touchList[index]; }
        public static int touchCount { get { return touchList.Length; } }
        public static bool anyKey { get { return held.Count > 0; } }
        public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return pressed.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return released.Contains(KeyCode.Mouse0 + button); }

        internal static void NextFrame()
        {
            pressed.Clear(); released.Clear();
            foreach (KeyCode k in wanted) if (!held.Contains(k)) pressed.Add(k);
            foreach (KeyCode k in held) if (!wanted.Contains(k)) released.Add(k);
            held.Clear(); held.UnionWith(wanted);
        }

        internal static void Reset() { wanted.Clear(); held.Clear(); pressed.Clear(); released.Clear(); touchList = new Touch[0]; mousePosition = Vector3.zero; }
    }
}

// Stand-in for the Unity engine (not Unity itself): input, set by the host before each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor, OSXEditor, Android, IPhonePlayer }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { None, Escape, Space, LeftArrow, RightArrow, UpArrow, DownArrow }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        public static bool mouseHeld, mouseDown;
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        /// <summary>Analog axes of a joystick, by name; an axis not set here comes from the arrow keys.</summary>
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetKey(KeyCode key) => keys.Contains(key);

        /// <summary>
        /// An axis name that is neither set nor Horizontal or Vertical gives 0 here, where Unity
        /// throws for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            if (axes.TryGetValue(axisName, out float value) && value != 0) return value;
            if (axisName == "Horizontal") return (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
            if (axisName == "Vertical") return (GetKey(KeyCode.UpArrow) ? 1 : 0) - (GetKey(KeyCode.DownArrow) ? 1 : 0);
            return 0;
        }

        public static bool GetButton(string buttonName) => buttonName == "Jump" && GetKey(KeyCode.Space);

        public static void Clear()
        {
            touches = new Touch[0]; mouseHeld = mouseDown = false; keys.Clear(); axes.Clear();
        }
    }
}

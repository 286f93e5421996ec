// Stand-in for Unity's Input: there is no device, so nothing is pressed unless a caller (a test) sets it.
// What is set "down" lasts until the end of the frame; what is held lasts until it is released.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None = 0, Space = 32, Escape = 27, Alpha1 = 49, Alpha2, Alpha3, Alpha4, A = 97, D = 100 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        public static readonly HashSet<string> HeldButtons = new HashSet<string>();
        public static readonly HashSet<string> DownButtons = new HashSet<string>();
        public static readonly HashSet<KeyCode> HeldKeys = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> DownKeys = new HashSet<KeyCode>();
        public static readonly HashSet<int> HeldMouseButtons = new HashSet<int>();
        public static readonly HashSet<int> DownMouseButtons = new HashSet<int>();
        public static readonly HashSet<int> UpMouseButtons = new HashSet<int>();
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        public static readonly List<Touch> Touches = new List<Touch>();
        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }

        public static bool GetButton(string name) { return HeldButtons.Contains(name) || DownButtons.Contains(name); }
        public static bool GetButtonDown(string name) { return DownButtons.Contains(name); }
        /// <summary>
        /// No smoothing is applied in this stub, unlike Unity, whose GetAxis eases keyboard and
        /// joystick axes toward the raw value.
        /// </summary>
        public static float GetAxis(string name) { return GetAxisRaw(name); }
        /// <summary>
        /// A name missing from Axes gives 0 here, unlike Unity, which throws an ArgumentException
        /// for an axis not set up in the Input Manager.
        /// </summary>
        public static float GetAxisRaw(string name) { float v; return Axes.TryGetValue(name, out v) ? v : 0f; }
        public static bool GetKey(KeyCode key) { return HeldKeys.Contains(key) || DownKeys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return DownKeys.Contains(key); }
        public static bool GetMouseButton(int button) { return HeldMouseButtons.Contains(button) || DownMouseButtons.Contains(button); }
        public static bool GetMouseButtonDown(int button) { return DownMouseButtons.Contains(button); }
        public static bool GetMouseButtonUp(int button) { return UpMouseButtons.Contains(button); }
        public static bool anyKey { get { return HeldButtons.Count + DownButtons.Count + HeldKeys.Count + DownKeys.Count + HeldMouseButtons.Count > 0; } }
        public static bool anyKeyDown { get { return DownButtons.Count + DownKeys.Count + DownMouseButtons.Count > 0; } }
        public static int touchCount { get { return Touches.Count; } }
        public static Touch[] touches { get { return Touches.ToArray(); } }
        public static Touch GetTouch(int index) { return Touches[index]; }

        internal static void EndFrame()
        {
            DownButtons.Clear();
            DownKeys.Clear();
            DownMouseButtons.Clear();
            UpMouseButtons.Clear();
        }
    }
}

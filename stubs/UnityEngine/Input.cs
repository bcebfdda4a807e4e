// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// Input (fed by code: the host or a test sets touches, mouse and keys), Screen, Handheld.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
        public float pressure { get; set; }
    }

    public static class Input
    {
        // ---- the stand-in's own feeding API ----
        // Current touches (Input.touches / GetTouch / touchCount read this list).
        public static readonly List<Touch> SimulatedTouches = new List<Touch>();
        public static Vector3 SimulatedMousePosition;
        public static readonly bool[] SimulatedMouseButtons = new bool[3];
        static readonly bool[] s_MouseDown = new bool[3], s_MouseUp = new bool[3];
        static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>(), s_KeysDown = new HashSet<KeyCode>(), s_KeysUp = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
        static int s_EdgeFrame = -1;

        public static void SimulateTouches(params Touch[] touches) { SimulatedTouches.Clear(); if (touches != null) SimulatedTouches.AddRange(touches); }
        public static void SimulateMouse(Vector3 position, int button, bool pressed)
        {
            SimulatedMousePosition = position;
            if (button < 0 || button > 2 || SimulatedMouseButtons[button] == pressed) return;
            Edge();
            SimulatedMouseButtons[button] = pressed;
            (pressed ? s_MouseDown : s_MouseUp)[button] = true;
        }
        public static void SimulateKey(KeyCode key, bool pressed)
        {
            Edge();
            if (pressed) { if (s_Keys.Add(key)) s_KeysDown.Add(key); }
            else if (s_Keys.Remove(key)) s_KeysUp.Add(key);
        }
        public static void SimulateAxis(string axis, float value) => s_Axes[axis] = value;
        // a down/up edge is seen in the frame it was fed in and in the next one (the host feeds between frames)
        static void Edge()
        {
            if (s_EdgeFrame == Time.frameCount) return;
            s_EdgeFrame = Time.frameCount;
            Array.Clear(s_MouseDown, 0, 3); Array.Clear(s_MouseUp, 0, 3);
            s_KeysDown.Clear(); s_KeysUp.Clear();
        }
        static bool Fresh => s_EdgeFrame == Time.frameCount || s_EdgeFrame == Time.frameCount - 1;
        internal static void Reset()
        {
            SimulatedTouches.Clear(); SimulatedMousePosition = Vector3.zero; Array.Clear(SimulatedMouseButtons, 0, 3);
            Array.Clear(s_MouseDown, 0, 3); Array.Clear(s_MouseUp, 0, 3);
            s_Keys.Clear(); s_KeysDown.Clear(); s_KeysUp.Clear(); s_Axes.Clear(); s_EdgeFrame = -1;
        }

        // ---- Unity's API ----
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool anyKey => s_Keys.Count > 0 || SimulatedMouseButtons.Any(b => b);
        public static bool anyKeyDown => Fresh && (s_KeysDown.Count > 0 || s_MouseDown.Any(b => b));
        public static Vector3 mousePosition => SimulatedMousePosition;
        public static int touchCount => SimulatedTouches.Count;
        public static Touch[] touches => SimulatedTouches.ToArray();
        public static Touch GetTouch(int index) => SimulatedTouches[index];
        public static bool GetMouseButton(int button) => button >= 0 && button < 3 && SimulatedMouseButtons[button];
        public static bool GetMouseButtonDown(int button) => Fresh && button >= 0 && button < 3 && s_MouseDown[button];
        public static bool GetMouseButtonUp(int button) => Fresh && button >= 0 && button < 3 && s_MouseUp[button];
        /// <summary>
        /// Keys and mouse buttons are kept apart here, so KeyCode.Mouse0 and the other mouse codes
        /// read false unless fed through SimulateKey, while Unity reports mouse buttons through
        /// these key codes too.
        /// </summary>
        public static bool GetKey(KeyCode key) => s_Keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Fresh && s_KeysDown.Contains(key);
        public static bool GetKeyUp(KeyCode key) => Fresh && s_KeysUp.Contains(key);
        /// <summary>
        /// An axis that was never fed reads 0 here, while Unity throws an ArgumentException for an
        /// axis name that is not set up in its input manager.
        /// </summary>
        public static float GetAxis(string name) => s_Axes.TryGetValue(name, out float v) ? v : 0f;
    }

    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
        public override string ToString() => width + " x " + height + " @ " + refreshRate + "Hz";
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 160f;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout { get; set; } = -2;
        public static bool fullScreen { get; set; } = true;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        /// <summary>
        /// The refresh rate is fixed at 60 and the size is the screen's own width and height, while
        /// Unity reports the display's current mode.
        /// </summary>
        public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
        /// <summary>
        /// The new size and fullScreen take effect at once here, while Unity applies a resolution
        /// change only after the current frame ends.
        /// </summary>
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
        internal static void Reset() { width = 1280; height = 720; dpi = 160f; orientation = ScreenOrientation.LandscapeLeft; }
    }

    public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }
    public enum FullScreenMovieScalingMode { None = 0, AspectFit = 1, AspectFill = 2, Fill = 3 }
    public static class Handheld
    {
        // no movie is played here
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode) => false;
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41,
        Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
        LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127,
        Keypad0 = 256, Keypad1 = 257, Keypad2 = 258, Keypad3 = 259, Keypad4 = 260, Keypad5 = 261, Keypad6 = 262, Keypad7 = 263, Keypad8 = 264, Keypad9 = 265,
        KeypadPeriod = 266, KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269, KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
        F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293,
        Numlock = 300, CapsLock = 301, ScrollLock = 302, RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306,
        RightAlt = 307, LeftAlt = 308, LeftCommand = 310, LeftApple = 310, LeftWindows = 311, RightCommand = 309, RightApple = 309, RightWindows = 312,
        Help = 315, Print = 316, SysReq = 317, Break = 318, Menu = 319,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325, Mouse3 = 326, Mouse4 = 327, Mouse5 = 328, Mouse6 = 329,
        JoystickButton0 = 330, JoystickButton1 = 331, JoystickButton2 = 332, JoystickButton3 = 333
    }
}

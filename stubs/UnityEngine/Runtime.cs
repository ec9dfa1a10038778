// Stand-in for the Unity engine: time, application, input, screen and the debug log.
// What a device would tell (platform, reachability, keys and mouse) is set by the host.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Unlike Unity, where deltaTime and time are scaled by timeScale, here they equal the
        /// unscaled values, so setting timeScale changes nothing.
        /// </summary>
        public static float deltaTime { get { return EngineHost.FrameTime; } }
        public static float unscaledDeltaTime { get { return EngineHost.FrameTime; } }
        public static float time { get { return EngineHost.Time; } }
        public static float unscaledTime { get { return EngineHost.Time; } }
        public static float realtimeSinceStartup { get { return EngineHost.Time; } }
        public static float timeSinceLevelLoad { get { return EngineHost.Time - EngineHost.LevelLoadTime; } }
        public static int frameCount { get { return EngineHost.FrameCount; } }
        public static float timeScale { get; set; } = 1f;
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        private static string persistent;

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static string version { get; set; } = "1.0";
        public static string dataPath { get { return AppContext.BaseDirectory; } }

        /// <summary>Where PlayerPrefs and saved files live; the host may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get { return persistent ?? (persistent = Path.Combine(AppContext.BaseDirectory, "persistent")); }
            set { persistent = value; PlayerPrefs.Forget(); }
        }

        public static void Quit() { Debug.Log("Application.Quit"); EngineHost.QuitRequested = true; }

        /// <summary>
        /// Only logs the URL; unlike Unity, nothing is opened.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306,
        Mouse0 = 323, Mouse1, Mouse2
    }

    // Input for one frame: what the host presses counts as down during the next frame.
    public static class Input
    {
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }

        public static void Press(KeyCode key) { down.Add(key); }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        /// <summary>
        /// Keys are held only for the frame after Press, so GetKey matches GetKeyDown, unlike
        /// Unity, where GetKey stays true while a key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) { return down.Contains(key); }
        /// <summary>
        /// Always false here, unlike Unity, which reports the frame a key or button is released.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static bool GetMouseButtonDown(int button) { return down.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButton(int button) { return down.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static bool anyKeyDown { get { return down.Count > 0; } }

        internal static void EndFrame() { down.Clear(); }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static bool fullScreen { get; set; } = true;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        /// <summary>
        /// A fixed 160, unlike Unity, which reports the device's own value (0 when unknown).
        /// </summary>
        public static float dpi { get { return 160f; } }
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
        public static Resolution[] resolutions { get { return new[] { currentResolution }; } }
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public interface ILogger
    {
        bool logEnabled { get; set; }
    }

    public static class Debug
    {
        private sealed class ConsoleLogger : ILogger
        {
            public bool logEnabled { get; set; } = true;
        }

        public static ILogger logger { get; } = new ConsoleLogger();
        public static bool isDebugBuild { get { return true; } }

        /// <summary>Where the log goes; the host may send it elsewhere (or to TextWriter.Null).</summary>
        public static TextWriter Output { get; set; } = Console.Out;

        private static void Write(string level, object message)
        {
            if (logger.logEnabled) Output.WriteLine(level + (message == null ? "Null" : message.ToString()));
        }

        public static void Log(object message) { Write("", message); }
        public static void Log(object message, Object context) { Write("", message); }
        public static void LogFormat(string format, params object[] args) { Write("", string.Format(format, args)); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogWarning(object message, Object context) { Write("Warning: ", message); }
        public static void LogWarningFormat(string format, params object[] args) { Write("Warning: ", string.Format(format, args)); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogError(object message, Object context) { Write("Error: ", message); }
        public static void LogErrorFormat(string format, params object[] args) { Write("Error: ", string.Format(format, args)); }
        public static void LogException(Exception exception) { Write("Exception: ", exception); }
    }
}

// Stand-in for UnityEngine.Application, Screen, QualitySettings and related enums; paths are settable by the player.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public static class Application
    {
        static string s_StreamingAssetsPath;
        static string s_PersistentDataPath;

        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback h = logMessageReceived;
            if (h != null) { try { h(condition, stackTrace, type); } catch (Exception) { } }
            h = logMessageReceivedThreaded;
            if (h != null) { try { h(condition, stackTrace, type); } catch (Exception) { } }
        }

        static string BaseDir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        /// <summary>
        /// Both paths can be set here, and the player sets them at start-up; in Unity they are
        /// read-only and fixed by the platform.
        /// </summary>
        public static string streamingAssetsPath
        {
            get { return s_StreamingAssetsPath ?? Path.Combine(BaseDir, "StreamingAssets"); }
            set { s_StreamingAssetsPath = value; }
        }

        public static string persistentDataPath
        {
            get { return s_PersistentDataPath ?? Path.Combine(BaseDir, "PersistentData"); }
            set { s_PersistentDataPath = value; }
        }

        public static string dataPath { get { return BaseDir; } }
        public static string temporaryCachePath { get { return Path.Combine(persistentDataPath, "Temp"); } }
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// isEditor, isPlaying and isFocused return fixed values in this stub, where Unity reports
        /// the real editor, play-mode and focus state.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool isFocused { get { return true; } }
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static bool runInBackground { get; set; } = true;
        public static string version { get; set; } = "1.0";
        public static string unityVersion { get { return "2019.4.0f1"; } }
        public static string identifier { get; set; } = "com.mir.client";
        public static string productName { get; set; } = "MirClient";
        public static string companyName { get; set; } = "";

        public static void Quit()
        {
            if (Engine.QuitRequested) return;
            Engine.QuitRequested = true;
            Engine.BroadcastQuit();
            Action h = quitting;
            if (h != null) h();
        }

        /// <summary>
        /// exitCode is ignored here, unlike Unity, which hands it to the process on exit.
        /// </summary>
        public static void Quit(int exitCode) { Quit(); }
        /// <summary>
        /// Only logs the URL; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width { get; set; } = 720;
        public static int height { get; set; } = 1280;
        public static float dpi { get { return 320f; } }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static bool fullScreen { get; set; }
        public static Rect safeArea { get { return new Rect(0f, 0f, width, height); } }
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; fullScreen = fullscreen; }
    }

    public static class QualitySettings
    {
        static int s_Level;
        public static string[] names { get { return new[] { "Low", "Medium", "High" }; } }
        public static int vSyncCount { get; set; }
        public static int antiAliasing { get; set; }
        public static int GetQualityLevel() { return s_Level; }
        public static void SetQualityLevel(int index) { s_Level = index; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_Level = index; }
    }
}

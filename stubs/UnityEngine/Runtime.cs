// Stand-in for UnityEngine's Time, Debug, Screen and Application (Unity is not here): frame clock, console log, screen size, app paths.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>The frame clock EngineLoop advances. deltaTime is settable by the host (default 0.02 s).</summary>
    public static class Time
    {
        private static float s_delta = 0.02f;
        private static float? s_fixedDelta;

        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale { get; set; } = 1f;

        /// <summary>Seconds per frame, scaled by timeScale. The setter is the stand-in's own (the host sets the frame length).</summary>
        public static float deltaTime { get => s_delta * timeScale; set => s_delta = value; }
        public static float unscaledDeltaTime => s_delta;
        public static float smoothDeltaTime => deltaTime;

        /// <summary>One FixedUpdate runs per frame, so this follows deltaTime unless set.</summary>
        public static float fixedDeltaTime { get => s_fixedDelta ?? deltaTime; set => s_fixedDelta = value; }

        internal static void Reset()
        {
            time = 0f;
            frameCount = 0;
            timeScale = 1f;
            s_delta = 0.02f;
            s_fixedDelta = null;
        }
    }

    /// <summary>Writes each message as one Console.Out line; warnings and errors are prefixed.</summary>
    public static class Debug
    {
        public static void Log(object message) => Write("", message);
        public static void Log(object message, Object context) => Write("", message);
        public static void LogWarning(object message) => Write("Warning: ", message);
        public static void LogWarning(object message, Object context) => Write("Warning: ", message);
        public static void LogError(object message) => Write("Error: ", message);
        public static void LogError(object message, Object context) => Write("Error: ", message);
        public static void LogException(Exception exception) => LogException(exception, null);

        public static void LogException(Exception exception, Object context)
        {
            string where = exception.StackTrace?.Split('\n')[0].Trim();
            Write("Error: ", exception.GetType().Name + ": " + exception.Message + (string.IsNullOrEmpty(where) ? "" : " (" + where + ")"));
        }

        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }

        private static void Write(string prefix, object message) => Console.Out.WriteLine(prefix + (message?.ToString() ?? "Null"));
    }

    /// <summary>Screen size in pixels; the setters are the stand-in's own (default 1080 x 1920).</summary>
    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
        public static float dpi { get; set; } = 160f;

        internal static void Reset()
        {
            width = 1080;
            height = 1920;
            dpi = 160f;
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8,
        Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public static class Application
    {
        private static string s_persistentDataPath;

        /// <summary>
        /// The path set by SetPersistentDataPath, else the UNITY_PERSISTENT_DATA_PATH environment variable,
        /// else a folder under the system temp directory. The folder is created.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string path = s_persistentDataPath;
                if (string.IsNullOrEmpty(path)) path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path)) path = Path.Combine(Path.GetTempPath(), "unity-standin-persistent");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>The stand-in's own: lets the host pick the persistent data folder (null goes back to the default).</summary>
        public static void SetPersistentDataPath(string path) => s_persistentDataPath = path;

        public static bool isPlaying => true;
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static string version => "1.0";

        /// <summary>The stand-in's own: set once Quit has run.</summary>
        public static bool isQuitting { get; internal set; }

        /// <summary>Calls OnApplicationQuit on every live MonoBehaviour, then marks isQuitting.</summary>
        public static void Quit()
        {
            foreach (MonoBehaviour mb in Object.FindObjectsOfType<MonoBehaviour>(true))
                if (!mb.m_destroyed) Messages.Send(mb, "OnApplicationQuit");
            isQuitting = true;
        }
    }
}

// Stand-in for UnityEngine's Time, Debug, Screen and Application (Unity is not here): frame clock, console log, screen size, app paths.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>The frame clock EngineLoop advances: 0.02 s a frame.</summary>
    public static class Time
    {
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float deltaTime => 0.02f;
        public static float smoothDeltaTime => deltaTime;

        internal static void Reset()
        {
            time = 0f;
            frameCount = 0;
        }
    }

    /// <summary>Writes each message as one Console.Out line; warnings and errors are prefixed.</summary>
    public static class Debug
    {
        public static void Log(object message) => Write("", message);
        public static void LogWarning(object message) => Write("Warning: ", message);
        public static void LogError(object message) => Write("Error: ", message);

        public static void LogException(Exception exception, Object context)
        {
            string where = exception.StackTrace?.Split('\n')[0].Trim();
            Write("Error: ", exception.GetType().Name + ": " + exception.Message + (string.IsNullOrEmpty(where) ? "" : " (" + where + ")"));
        }

        private static void Write(string prefix, object message) => Console.Out.WriteLine(prefix + (message?.ToString() ?? "Null"));
    }

    /// <summary>Screen size in pixels: 1080 x 1920.</summary>
    public static class Screen
    {
        public static int width => 1080;
        public static int height => 1920;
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

        /// <summary>Calls OnApplicationQuit on every live MonoBehaviour.</summary>
        public static void Quit()
        {
            foreach (MonoBehaviour mb in Object.FindObjectsOfType<MonoBehaviour>(true))
                if (!mb.m_destroyed) Messages.Send(mb, "OnApplicationQuit");
        }
    }
}

// Stand-in for UnityEngine.Time, Debug and Application (Unity engine is not available here). Time follows the
// EngineLoop's frames, not the wall clock; Debug prints to standard output.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        static double _time, _unscaledTime, _fixedTime;
        internal static bool InFixedStep;

        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float unscaledDeltaTime { get; private set; }
        public static float deltaTime => InFixedStep ? fixedDeltaTime : unscaledDeltaTime * timeScale;
        /// <summary>
        /// No smoothing is applied here; this simply returns deltaTime, while Unity averages
        /// deltaTime over recent frames.
        /// </summary>
        public static float smoothDeltaTime => deltaTime;
        public static float fixedUnscaledDeltaTime => fixedDeltaTime;
        public static float time => (float)_time;
        public static double timeAsDouble => _time;
        public static float unscaledTime => (float)_unscaledTime;
        public static double unscaledTimeAsDouble => _unscaledTime;
        public static float fixedTime => (float)_fixedTime;
        /// <summary>
        /// This follows the frames' unscaled time here, not the wall clock as in Unity, so it
        /// stands still between Advance calls.
        /// </summary>
        public static float realtimeSinceStartup => (float)_unscaledTime;
        public static double realtimeSinceStartupAsDouble => _unscaledTime;
        /// <summary>
        /// This is never reset on a scene load here, while Unity restarts it from zero when a level
        /// loads.
        /// </summary>
        public static float timeSinceLevelLoad => (float)_time;
        public static int frameCount { get; private set; }

        internal static void Advance(float realDelta)
        {
            unscaledDeltaTime = realDelta;
            _unscaledTime += realDelta;
            _time += realDelta * timeScale;
            frameCount++;
        }

        internal static void ResetClock()
        {
            _time = _unscaledTime = _fixedTime = 0;
            timeScale = 1f;
            unscaledDeltaTime = 0;
            frameCount = 0;
        }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        /// <summary>
        /// Always false here; in Unity it is true in the Editor and in development builds.
        /// </summary>
        public static bool isDebugBuild => false;

        static void Write(string prefix, object message) => Console.WriteLine(prefix + (message ?? "Null"));

        public static void Log(object message) => Write("", message);
        public static void Log(object message, Object context) => Log(message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarning(object message) => Write("Warning: ", message);
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
        public static void LogError(object message) => Write("Error: ", message);
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogException(Exception exception)
        {
            var frame = new System.Diagnostics.StackTrace(exception, true).GetFrames()?.FirstOrDefault(f => f.GetFileLineNumber() > 0);
            var at = frame == null ? "" : $" (at {Path.GetFileName(frame.GetFileName())}:{frame.GetFileLineNumber()})";
            Write("Exception: ", $"{exception.GetType().Name}: {exception.Message}{at}");
        }
        public static void LogException(Exception exception, Object context) => LogException(exception);
        public static void Assert(bool condition) { if (!condition) Write("Assertion failed", ""); }
        public static void Assert(bool condition, object message) { if (!condition) Write("Assertion failed: ", message); }
        /// <summary>
        /// Nothing is drawn by these line and ray methods; in Unity they show lines in the Scene
        /// view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
    }

    public enum RuntimePlatform { WindowsPlayer, OSXPlayer, LinuxPlayer, WindowsEditor, OSXEditor, LinuxEditor, Switch, PS4, PS5, XboxOne, GameCoreXboxSeries }
    public enum SystemLanguage { English, German, French, Spanish, Italian, Portuguese, Polish, Russian, Japanese, Korean, ChineseSimplified, ChineseTraditional, Unknown }

    public static class Application
    {
        /// <summary>The save folder: $QUATABEX_DATA, else ./save.</summary>
        public static string persistentDataPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("QUATABEX_DATA");
                return string.IsNullOrEmpty(path) ? Path.GetFullPath("save") : path;
            }
        }

        public static string dataPath => Path.Combine(Directory.GetCurrentDirectory(), "Assets").Replace('\\', '/');
        public static string streamingAssetsPath => dataPath + "/StreamingAssets";
        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static bool isFocused => true;
        public static string version => "1.0";
        public static string productName => "Quatabex";
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static SystemLanguage systemLanguage => SystemLanguage.English;
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }

        /// <summary>Set by Quit; the start stops its loop when it sees it.</summary>
        public static bool QuitRequested { get; internal set; }
        public static event Action quitting;
        /// <summary>Raised each frame after LateUpdate, where the engine would render.</summary>
        public static event Action onBeforeRender;
        internal static void BeforeRender() => onBeforeRender?.Invoke();

        public static void Quit()
        {
            QuitRequested = true;
            quitting?.Invoke();
        }

        public static void OpenURL(string url) => Console.WriteLine($"[browser] {url}");
    }
}

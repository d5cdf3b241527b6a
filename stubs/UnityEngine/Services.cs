// Stand-in for the Unity engine: Debug (console), Time (from the frame loop), Application, Screen, Input
// (no keys, no touches), SystemInfo (plain values), PlayerPrefs (a JSON file under persistentDataPath), attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public static class Debug
    {
        static string Str(object m) => m == null ? "Null" : m.ToString();
        public static void Log(object message) => Console.Out.WriteLine(Str(message));
        /// <summary>
        /// The context object is dropped here, unlike Unity, which uses it to highlight that object
        /// in the editor.
        /// </summary>
        public static void Log(object message, Object context) => Log(message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarning(object message) => Console.Out.WriteLine("Warning: " + Str(message));
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + Str(message));
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
        public static void LogException(Exception exception, Object context) => LogException(exception);
    }

    public static class Time
    {
        public static float deltaTime => Engine.deltaTime;
        public static float unscaledDeltaTime => Engine.FrameTime;
        public static float time => Engine.time;
        public static float realtimeSinceStartup => Engine.unscaledTime;
        public static int frameCount => Engine.FrameCount;
        public static float timeScale { get => Engine.timeScale; set => Engine.timeScale = value; }
    }

    public enum SystemLanguage { English = 10, ChineseSimplified = 40 }

    public static class Application
    {
        public static string persistentDataPath { get { Directory.CreateDirectory(Engine.PersistentPath); return Engine.PersistentPath; } }
        public static string streamingAssetsPath => Engine.StreamingPath;
        public static string dataPath => Engine.AssetsPath;
        /// <summary>
        /// Fixed at ChineseSimplified in this stub, unlike Unity, which reports the device's
        /// language.
        /// </summary>
        public static SystemLanguage systemLanguage => SystemLanguage.ChineseSimplified;
        public static void Quit() => Engine.QuitRequested = true;
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static class Screen
    {
        /// <summary>
        /// The screen is always 750 by 1334 pixels here, unlike Unity, which reports the real
        /// window or display, and Camera's point conversions and safeArea are built on these
        /// numbers.
        /// </summary>
        public static int width => 750;
        public static int height => 1334;
        public static int sleepTimeout { get; set; }
        public static Rect safeArea => new Rect(0, 0, width, height);
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
    }

    public static class Input
    {
        /// <summary>
        /// No touch, mouse button or key is ever reported, unlike Unity, which reads the device.
        /// </summary>
        public static int touchCount => 0;
        public static Touch GetTouch(int index) => throw new ArgumentException("Index out of bounds.");
        public static Vector3 mousePosition => Vector3.zero;
        public static bool GetMouseButton(int button) => false;
        public static bool GetKeyDown(KeyCode key) => false;
        public static bool GetKeyUp(KeyCode key) => false;
    }

    public enum KeyCode { Escape = 27, G = 103 }

    public enum DeviceType { Desktop }

    public static class SystemInfo
    {
        /// <summary>
        /// Device values are fixed strings here, unlike Unity, which reads them from the device.
        /// </summary>
        public static string deviceUniqueIdentifier => "standin-device-0001";
        public static string deviceModel => "StandIn";
        public static string deviceName => "standin";
        public static DeviceType deviceType => DeviceType.Desktop;
        public static string operatingSystem => Environment.OSVersion.ToString();
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, JsonElement> cache;
        static string FilePath => Path.Combine(Engine.PersistentPath, "PlayerPrefs.json");

        static Dictionary<string, JsonElement> Prefs
        {
            get
            {
                if (cache != null) return cache;
                cache = new Dictionary<string, JsonElement>();
                if (File.Exists(FilePath))
                {
                    try { cache = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) ?? cache; }
                    catch (Exception e) { Debug.LogError("PlayerPrefs: " + e.Message); }
                }
                return cache;
            }
        }

        static void Set(string key, object value)
        {
            // Every set rewrites the whole file at once in this stub, unlike Unity, which writes
            // to disk on Save or when the application quits.
            Prefs[key] = JsonSerializer.SerializeToElement(value);
            Save();
        }

        public static void Save()
        {
            if (cache == null) return;
            Directory.CreateDirectory(Engine.PersistentPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(cache));
        }

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue)
            => Prefs.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out var i) ? i : defaultValue;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue)
            => Prefs.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue)
            => Prefs.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
    }

    // ---- attributes ----
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; m_Type2 = requiredComponent3; }
    }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } public AddComponentMenu(string menuName, int order) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class CreateAssetMenuAttribute : Attribute { public string fileName { get; set; } public string menuName { get; set; } public int order { get; set; } }
}

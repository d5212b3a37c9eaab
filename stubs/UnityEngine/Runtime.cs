// Stands in for the Unity engine's runtime services (UnityEngine.dll): time, screen, input, the
// application, saved preferences and the device's activity indicator. What would leave the
// program goes into Engine.Log instead: there is no browser, store, camera or device here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Seconds since the start, at the beginning of this frame.
        /// </summary>
        public static float time => (float)(Engine.FrameCount * Engine.FrameTime);

        public static float deltaTime => (float)Engine.FrameTime;

        public static float fixedDeltaTime => 0.02f;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        Z = 122
    }

    /// <summary>
    /// The keys and taps that the host delivered for this frame.
    /// </summary>
    public static class Input
    {
        internal static KeyCode key;
        internal static bool pressed;

        public static bool anyKey => key != KeyCode.None || pressed;

        public static bool GetKeyDown(KeyCode code) => code != KeyCode.None && key == code;

        public static bool GetKey(KeyCode code) => GetKeyDown(code);

        /// <summary>
        /// A key by the engine's name for it, such as "z" or "escape".
        /// </summary>
        public static bool GetKey(string name) => Enum.TryParse(name, true, out KeyCode code) && GetKey(code);
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>
        /// Loads the scene at the end of this frame; the host builds what it holds.
        /// </summary>
        public static void LoadLevel(int index)
        {
            Engine.Log.Add("LoadLevel " + index);
            Engine.PendingLevel = index;
        }

        public static void Quit()
        {
            Engine.Log.Add("Quit");
            PlayerPrefs.Save();
            Engine.QuitRequested = true;
        }

        public static void OpenURL(string url) => Engine.Log.Add("OpenURL " + url);

        public static void CaptureScreenshot(string filename, int superSize) => Engine.Log.Add($"CaptureScreenshot {filename} x{superSize}");
    }

    /// <summary>
    /// Saved preferences. They live in memory; Save writes them to Engine.PrefsFile when the host
    /// names one.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

        public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int number ? number : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string text ? text : "";

        public static void SetString(string key, string value) => values[key] = value;

        public static void Save()
        {
            if (Engine.PrefsFile != null)
            {
                File.WriteAllLines(Engine.PrefsFile, values.Select(pair =>
                    pair.Key + "\t" + (pair.Value is int ? "int" : "string") + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
            }
        }

        internal static void Load(string file)
        {
            values.Clear();
            if (File.Exists(file))
            {
                foreach (string[] parts in File.ReadAllLines(file).Select(line => line.Split('\t')).Where(parts => parts.Length == 3))
                {
                    values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : parts[2];
                }
            }
        }
    }

    public enum AndroidActivityIndicatorStyle
    {
        Large = 0
    }

    /// <summary>
    /// The device's spinner, which only shows in the log.
    /// </summary>
    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Engine.Log.Add("ActivityIndicatorStyle " + style);

        public static void StartActivityIndicator() => Engine.Log.Add("StartActivityIndicator");
    }
}

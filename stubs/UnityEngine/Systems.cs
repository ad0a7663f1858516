// Stand-in for the Unity engine: time, keys, the log, the application, resources and player settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// A fixed step of one over targetFrameRate (1/60 s when it is zero or less), where Unity
        /// gives the measured time of the last frame.
        /// </summary>
        public static float deltaTime { get { return 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60); } }
        public static int frameCount { get; internal set; }
    }

    public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow }

    /// <summary>Keys by Unity's names ("up", "return", "mouse 0" ...), held and released by the host.</summary>
    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>();
        private static HashSet<string> before = new HashSet<string>();
        private static HashSet<string> down = new HashSet<string>();
        private static HashSet<string> up = new HashSet<string>();
        private static readonly string[] codes = { "up", "down", "left", "right" };

        internal static void BeginFrame()
        {
            down = new HashSet<string>(held);
            down.ExceptWith(before);
            up = new HashSet<string>(before);
            up.ExceptWith(held);
            before = new HashSet<string>(held);
        }

        public static bool GetKey(string name) { return held.Contains(name); }
        public static bool GetKeyDown(string name) { return down.Contains(name); }
        public static bool GetKeyUp(string name) { return up.Contains(name); }
        public static bool GetKey(KeyCode key) { return GetKey(codes[(int)key]); }
        public static bool GetKeyDown(KeyCode key) { return GetKeyDown(codes[(int)key]); }
        public static bool GetKeyUp(KeyCode key) { return GetKeyUp(codes[(int)key]); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown("mouse " + button); }

        /// <summary>"Vertical": up or w 1, down or s -1; "Horizontal": right or d 1, left or a -1.</summary>
        public static float GetAxisRaw(string axisName)
        {
            // Any name other than Vertical reads as Horizontal here, where Unity throws for an
            // axis that is not set up.
            bool vertical = axisName == "Vertical";
            float value = 0;
            if (GetKey(vertical ? "up" : "right") || GetKey(vertical ? "w" : "d")) value += 1;
            if (GetKey(vertical ? "down" : "left") || GetKey(vertical ? "s" : "a")) value -= 1;
            return value;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class Application
    {
        /// <summary>
        /// Starts at 60 in this stub, where Unity's default is -1.
        /// </summary>
        public static int targetFrameRate { get; set; } = 60;
        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
        public static void Quit() { Host.Quitting = true; }
    }

    public class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text) { this.text = text; }
    }

    public static class Resources
    {
        /// <summary>Reads Resources/&lt;path&gt;.csv under the build output afresh, or gives null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            // Only .csv files are found and the type argument is ignored, where Unity loads an
            // asset of the asked type from a Resources folder.
            string file = Path.Combine(Application.dataPath, "Resources", path + ".csv");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) : null;
        }
    }

    /// <summary>Kept in memory; Save writes them to PlayerPrefs.json in the working folder, read back on first use.</summary>
    public static class PlayerPrefs
    {
        private const string File_ = "PlayerPrefs.json";
        private static Dictionary<string, string> strings;
        private static Dictionary<string, int> ints;

        internal static void Forget() { strings = null; ints = null; }

        private static void Open()
        {
            if (strings != null) return;
            strings = new Dictionary<string, string>();
            ints = new Dictionary<string, int>();
            if (!File.Exists(File_)) return;
            Saved saved = JsonSerializer.Deserialize<Saved>(File.ReadAllText(File_));
            strings = saved.Strings;
            ints = saved.Ints;
        }

        public static void SetInt(string key, int value) { Open(); strings.Remove(key); ints[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { Open(); return ints.TryGetValue(key, out int v) ? v : defaultValue; }
        public static void SetString(string key, string value) { Open(); ints.Remove(key); strings[key] = value; }
        public static string GetString(string key, string defaultValue = "") { Open(); return strings.TryGetValue(key, out string v) ? v : defaultValue; }
        public static void DeleteKey(string key) { Open(); strings.Remove(key); ints.Remove(key); }
        public static void DeleteAll() { Open(); strings.Clear(); ints.Clear(); }
        public static void Save() { Open(); File.WriteAllText(File_, JsonSerializer.Serialize(new Saved { Strings = strings, Ints = ints })); }

        private class Saved
        {
            public Dictionary<string, string> Strings { get; set; }
            public Dictionary<string, int> Ints { get; set; }
        }
    }
}

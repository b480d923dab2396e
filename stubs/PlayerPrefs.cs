// Stand-in for the Unity engine's PlayerPrefs: kept in memory, read from a JSON file on first use
// and written there by Save.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        internal static string path = "PlayerPrefs.json";
        internal static bool loaded;
        /// <summary>
        /// Ints and strings live in separate maps here, so one key can hold both an int and a
        /// string at once, whereas Unity keeps one value per key.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        static Dictionary<string, string> strings = new Dictionary<string, string>();

        class Saved
        {
            public Dictionary<string, int> ints { get; set; }
            public Dictionary<string, string> strings { get; set; }
        }

        static void Load()
        {
            if (loaded) return;
            loaded = true;
            ints = new Dictionary<string, int>();
            strings = new Dictionary<string, string>();
            if (!File.Exists(path)) return;
            Saved saved = JsonSerializer.Deserialize<Saved>(File.ReadAllText(path));
            ints = saved.ints ?? ints;
            strings = saved.strings ?? strings;
        }

        public static int GetInt(string key, int defaultValue = 0) { Load(); return ints.TryGetValue(key, out int v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { Load(); ints[key] = value; }
        public static string GetString(string key, string defaultValue = "") { Load(); return strings.TryGetValue(key, out string v) ? v : defaultValue; }
        public static void SetString(string key, string value) { Load(); strings[key] = value; }
        public static void DeleteAll() { Load(); ints.Clear(); strings.Clear(); }

        public static void Save()
        {
            Load();
            File.WriteAllText(path, JsonSerializer.Serialize(new Saved { ints = ints, strings = strings }));
        }
    }
}

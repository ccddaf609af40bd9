// Stand-in for UnityEngine's PlayerPrefs: a string store in memory, kept in a JSON file while
// the host has set FilePath, so it survives a restart of the program.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> store = new Dictionary<string, string>();
        private static string filePath;

        /// <summary>Host side: setting it loads the file if it exists; null keeps prefs in memory only.</summary>
        public static string FilePath
        {
            get { return filePath; }
            set
            {
                filePath = value;
                if (filePath != null && File.Exists(filePath))
                {
                    store = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(filePath));
                }
            }
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            return store.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            store[key] = value;
            Save();
        }

        public static bool HasKey(string key)
        {
            return store.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            store.Clear();
            Save();
        }

        public static void Save()
        {
            if (filePath != null)
            {
                File.WriteAllText(filePath, JsonSerializer.Serialize(store));
            }
        }
    }
}

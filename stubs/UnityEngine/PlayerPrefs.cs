// Stand-in of the Unity engine (not Unity itself): PlayerPrefs kept as key=value lines in a plain text file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>The file; the PLAYERPREFS_FILE environment variable sets it, else playerprefs.txt here.</summary>
        public static string filePath = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

        private static Dictionary<string, string> Read()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (File.Exists(filePath))
            {
                foreach (string line in File.ReadAllLines(filePath))
                {
                    int split = line.IndexOf('=');
                    values[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
            return values;
        }

        /// <summary>
        /// Unlike Unity, which keeps prefs in memory and writes them on Save or quit, each Set here
        /// rereads the whole file and rewrites it at once.
        /// </summary>
        private static void Write(string key, string value)
        {
            Dictionary<string, string> values = Read();
            values[key] = value;
            File.WriteAllLines(filePath, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static bool HasKey(string key) => Read().ContainsKey(key);
        public static int GetInt(string key) => Read().TryGetValue(key, out string value) && int.TryParse(value, out int number) ? number : 0;
        public static string GetString(string key) => Read().TryGetValue(key, out string value) ? value : "";
        public static void SetInt(string key, int value) => Write(key, value.ToString());
        public static void SetString(string key, string value) => Write(key, value);
    }
}

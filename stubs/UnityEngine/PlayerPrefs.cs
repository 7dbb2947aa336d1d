// Stand-in for the Unity engine: PlayerPrefs kept in a text file (path in UNITY_PLAYERPREFS, else ./PlayerPrefs.txt).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "PlayerPrefs.txt"; }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string[] parts in File.ReadAllLines(FilePath).Select(line => line.Split('\t')).Where(parts => parts.Length == 3))
                        {
                            values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture)
                                : parts[0] == "float" ? float.Parse(parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
                        }
                    }
                }
                return values;
            }
        }

        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value;
        public static int GetInt(string key) => Values.TryGetValue(key, out object value) && value is int i ? i : 0;
        public static float GetFloat(string key) => Values.TryGetValue(key, out object value) && value is float f ? f : 0;
        public static string GetString(string key) => Values.TryGetValue(key, out object value) && value is string s ? s : "";

        /// <summary>
        /// Values reach the file only through this call, whereas Unity also writes them when the
        /// application quits.
        /// </summary>
        public static void Save()
        {
            File.WriteAllLines(FilePath, Values.Select(pair => (pair.Value is int ? "int" : pair.Value is float ? "float" : "string")
                + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
        }
    }
}

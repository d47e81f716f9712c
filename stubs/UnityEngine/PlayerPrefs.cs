// Stand-in for the engine's saved preferences: keys and values kept in a text file (one "key<TAB>type<TAB>value"
// a line), written on every change, so a second run finds what the first saved.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>The file; the host or a test may point it elsewhere.</summary>
        public static string FilePath = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "babycare", "playerprefs.txt");

        static Dictionary<string, string[]> values;
        static string loadedFrom;

        static Dictionary<string, string[]> Values
        {
            get
            {
                if (values != null && loadedFrom == FilePath) return values;
                values = new Dictionary<string, string[]>();
                loadedFrom = FilePath;
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        var p = line.Split('\t');
                        if (p.Length == 3) values[p[0]] = new[] { p[1], p[2] };
                    }
                return values;
            }
        }

        /// <summary>
        /// Unlike Unity, which keeps changes in memory until PlayerPrefs.Save or a normal quit,
        /// each call here rewrites the whole file at once.
        /// </summary>
        static void Set(string key, string type, string value)
        {
            Values[key] = new[] { type, value };
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            var lines = new List<string>();
            foreach (var kv in values) lines.Add(kv.Key + "\t" + kv.Value[0] + "\t" + kv.Value[1]);
            File.WriteAllLines(FilePath, lines);
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string[] v;
            return Values.TryGetValue(key, out v) && v[0] == "int" ? int.Parse(v[1], CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value) { Set(key, "int", value.ToString(CultureInfo.InvariantCulture)); }

        public static void DeleteAll()
        {
            Values.Clear();
            if (File.Exists(FilePath)) File.Delete(FilePath);
        }
    }
}

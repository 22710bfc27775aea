// Stand-in for Unity's PlayerPrefs: values kept in memory and written to <persistentDataPath>/PlayerPrefs.json (a JSON object of key -> number/string) on every change and Save().
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly object gate = new object();
        static Dictionary<string, object> values;
        /// <summary>The file the values are kept in.</summary>
        public static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        internal static void Reload() { lock (gate) values = null; }
        static Dictionary<string, object> Values()
        {
            if (values != null) return values;
            values = new Dictionary<string, object>();
            try
            {
                if (File.Exists(FilePath))
                    foreach (var p in JObject.Parse(File.ReadAllText(FilePath)).Properties())
                    {
                        var v = p.Value;
                        if (v.Type == JTokenType.Integer) values[p.Name] = (int)(long)v;
                        else if (v.Type == JTokenType.Float) values[p.Name] = (float)(double)v;
                        else values[p.Name] = (string)v;
                    }
            }
            catch (Exception e) { Debug.LogWarning("PlayerPrefs: could not read " + FilePath + ": " + e.Message); }
            return values;
        }
        /// <summary>
        /// Every Set call rewrites the whole file at once, whereas Unity keeps changes in memory
        /// until Save is called or the application quits.
        /// </summary>
        static void Put(string key, object v) { lock (gate) { Values()[key] = v; Write(); } }
        static void Write()
        {
            var o = new JObject();
            foreach (var kv in Values()) o[kv.Key] = JToken.FromObject(kv.Value);
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, o.ToString(Formatting.Indented));
        }
        static T Get<T>(string key, T def)
        {
            lock (gate) { object v; return Values().TryGetValue(key, out v) && v is T ? (T)v : def; }
        }
        public static void SetInt(string key, int value) { Put(key, value); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static void SetString(string key, string value) { Put(key, value ?? ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static void Save() { lock (gate) Write(); }
    }
}

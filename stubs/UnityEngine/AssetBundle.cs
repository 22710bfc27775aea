// Stand-in for Unity's AssetBundle: a bundle file is a zip archive whose entries are its assets (TextAsset from an entry's bytes, Texture2D
// from .png/.jpg entries, a blank GameObject for GameObject loads). Asset lookup by entry name is case-insensitive and accepts the full
// entry path, the path without extension, the file name or the file name without extension. The entry names are reported in lower case.
// AssetBundleManifest: the entry named "AssetBundleManifest" (any extension, e.g. AssetBundleManifest.json), loaded with
// LoadAsset<AssetBundleManifest>("AssetBundleManifest"), is JSON of this form:
//   { "bundles": { "<bundle name>": { "hash": "<32 hex digits>", "dependencies": ["<bundle name>", ...] }, ... } }
// (dependencies are the direct ones; GetAllDependencies follows them transitively).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle bundle;
        public AssetBundle assetBundle { get { return bundle; } }
    }
    public class AssetBundleRequest : AsyncOperation
    {
        internal Object[] assets = new Object[0];
        public Object asset { get { return assets.Length > 0 ? assets[0] : null; } }
    }

    public class AssetBundle : Object
    {
        static readonly List<AssetBundle> loaded = new List<AssetBundle>();
        readonly List<KeyValuePair<string, byte[]>> entries = new List<KeyValuePair<string, byte[]>>();
        readonly List<Object> loadedAssets = new List<Object>();

        AssetBundle() { }

        static AssetBundle FromBytes(byte[] data, string displayName)
        {
            if (data == null) { Debug.LogError("Unable to read header from archive file: " + displayName); return null; }
            var ab = new AssetBundle { name = displayName };
            try
            {
                using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                    foreach (var e in zip.Entries)
                    {
                        if (e.FullName.EndsWith("/")) continue;
                        using (var s = e.Open()) { var ms = new MemoryStream(); s.CopyTo(ms); ab.entries.Add(new KeyValuePair<string, byte[]>(e.FullName.Replace('\\', '/'), ms.ToArray())); }
                    }
            }
            catch (Exception) { Debug.LogError("Unable to read header from archive file: " + displayName); return null; }
            // A second bundle from the same bytes loads while the first is still loaded; Unity
            // refuses such a duplicate and returns null.
            lock (loaded) loaded.Add(ab);
            return ab;
        }

        public static AssetBundle LoadFromMemory(byte[] binary) { return LoadFromMemory(binary, 0); }
        /// <summary>
        /// The crc argument is ignored; Unity checks a nonzero CRC against the data and fails the
        /// load on a mismatch.
        /// </summary>
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc) { return FromBytes(binary, "memory"); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return LoadFromMemoryAsync(binary, 0); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc)
        {
            // The request is finished before it is returned, while Unity's asynchronous load
            // completes over later frames.
            var r = new AssetBundleCreateRequest { bundle = LoadFromMemory(binary, crc) };
            r.SetDone();
            return r;
        }

        /// <summary>Finds an entry: full path, path without extension, file name, file name without extension; case-insensitive.</summary>
        internal KeyValuePair<string, byte[]>? FindEntry(string assetName)
        {
            if (string.IsNullOrEmpty(assetName)) return null;
            var n = assetName.Replace('\\', '/');
            Func<string, string> noExt = s => { int slash = s.LastIndexOf('/'), dot = s.LastIndexOf('.'); return dot > slash ? s.Substring(0, dot) : s; };
            Func<string, string> file = s => s.Substring(s.LastIndexOf('/') + 1);
            var tests = new Func<string, bool>[]
            {
                e => string.Equals(e, n, StringComparison.OrdinalIgnoreCase),
                e => string.Equals(noExt(e), n, StringComparison.OrdinalIgnoreCase),
                e => string.Equals(file(e), n, StringComparison.OrdinalIgnoreCase),
                e => string.Equals(noExt(file(e)), n, StringComparison.OrdinalIgnoreCase),
            };
            foreach (var t in tests) foreach (var e in entries) if (t(e.Key)) return e;
            return null;
        }

        Object Make(KeyValuePair<string, byte[]> e, Type type)
        {
            var fileName = e.Key.Substring(e.Key.LastIndexOf('/') + 1);
            int dot = fileName.LastIndexOf('.');
            var stem = dot > 0 ? fileName.Substring(0, dot) : fileName;
            var ext = dot > 0 ? fileName.Substring(dot) : "";
            Object o;
            if (type == typeof(AssetBundleManifest) || (type == typeof(Object) && stem == "AssetBundleManifest"))
                o = AssetBundleManifest.Parse(Encoding.UTF8.GetString(e.Value));
            else o = Resources.MakeAsset(stem, ext, () => e.Value, type);
            if (o != null) { o.name = stem; lock (loadedAssets) loadedAssets.Add(o); }
            return o;
        }
        void CheckLoaded() { if (destroyed) throw new InvalidOperationException("AssetBundle has been unloaded"); }

        public bool Contains(string name) { return !destroyed && FindEntry(name) != null; }
        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
        public Object LoadAsset(string name, Type type)
        {
            CheckLoaded();
            if (name == null) throw new NullReferenceException("The input asset name cannot be null.");
            var e = FindEntry(name);
            if (e == null && (type == typeof(AssetBundleManifest))) e = FindEntry("AssetBundleManifest");
            return e == null ? null : Make(e.Value, type ?? typeof(Object));
        }
        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            var r = new AssetBundleRequest();
            var o = LoadAsset(name, type);
            r.assets = o == null ? new Object[0] : new[] { o };
            r.SetDone();
            return r;
        }

        /// <summary>Unloads the bundle (it then compares equal to null); with true, the assets loaded from it are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (destroyed) return;
            if (unloadAllLoadedObjects) lock (loadedAssets) { foreach (var o in loadedAssets) Engine.DestroyNow(o); loadedAssets.Clear(); }
            lock (loaded) loaded.Remove(this);
            destroyed = true;
        }
        internal override void OnDestroyAsset() { lock (loaded) loaded.Remove(this); }
    }

    /// <summary>Read from a bundle's "AssetBundleManifest" entry: { "bundles": { name: { "hash": hex, "dependencies": [names] } } }.</summary>
    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, KeyValuePair<string, string[]>> bundles = new Dictionary<string, KeyValuePair<string, string[]>>();
        AssetBundleManifest() { name = "AssetBundleManifest"; }
        internal static AssetBundleManifest Parse(string json)
        {
            var m = new AssetBundleManifest();
            try
            {
                var root = JObject.Parse(json);
                var b = root["bundles"] as JObject;
                if (b != null)
                    foreach (var p in b.Properties())
                    {
                        var v = p.Value as JObject;
                        var deps = v == null || v["dependencies"] == null ? new string[0] : v["dependencies"].Select(t => (string)t).ToArray();
                        m.bundles[p.Name] = new KeyValuePair<string, string[]>(v == null ? "" : (string)v["hash"] ?? "", deps);
                    }
            }
            catch (Exception e) { Debug.LogError("AssetBundleManifest: bad manifest JSON: " + e.Message); }
            return m;
        }
        public string[] GetDirectDependencies(string assetBundleName)
        {
            KeyValuePair<string, string[]> v;
            return bundles.TryGetValue(assetBundleName, out v) ? (string[])v.Value.Clone() : new string[0];
        }
        public string[] GetAllDependencies(string assetBundleName)
        {
            var result = new List<string>();
            var stack = new Stack<string>(GetDirectDependencies(assetBundleName).Reverse());
            while (stack.Count > 0)
            {
                var d = stack.Pop();
                if (d == assetBundleName || result.Contains(d)) continue;
                result.Add(d);
                foreach (var dd in GetDirectDependencies(d).Reverse()) stack.Push(dd);
            }
            return result.ToArray();
        }
    }

}

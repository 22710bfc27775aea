// Stand-in for Unity's Resources: loads from <Application.dataPath>/Resources/ (a path without extension matches the file whose name minus its last extension is equal); TextAsset for text/bytes files, Texture2D for images, a blank GameObject for GameObject loads.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class ResourceRequest : AsyncOperation
    {
        internal Object result;
        public Object asset { get { return result; } }
    }

    public static class Resources
    {
        static readonly string[] imageExt = { ".png", ".jpg", ".jpeg" };
        /// <summary>Finds the file for a Resources path: exact relative path first, else a file in that folder whose name without its last extension equals the path's last part (case-insensitive on a miss).</summary>
        internal static string FindFile(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            var root = Path.Combine(Application.dataPath, "Resources");
            path = path.Replace('\\', '/').TrimStart('/');
            var full = Path.Combine(root, path);
            // A path given with its file extension is found here by exact match, whereas Unity's
            // Resources.Load expects the extension left off and returns null when it is included.
            if (File.Exists(full)) return full;
            var dir = Path.GetDirectoryName(full);
            var stem = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return null;
            var files = Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            return files.FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == stem)
                ?? files.FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), stem, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Makes an asset of the asked type from a file's bytes (shared with AssetBundle).</summary>
        internal static Object MakeAsset(string name, string ext, Func<byte[]> bytes, Type type)
        {
            if (type == null) type = typeof(Object);
            ext = (ext ?? "").ToLowerInvariant();
            bool isImage = imageExt.Contains(ext);
            Object o = null;
            if (type == typeof(GameObject) || (type == typeof(Object) && ext == ".prefab"))
            {
                // A GameObject load gives an empty, unregistered GameObject named after the file,
                // unlike Unity, which returns the prefab with its components and children.
                var go = new GameObject(name);
                Engine.Unregister(go);
                o = go;
            }
            else if (typeof(Texture).IsAssignableFrom(type) || (type == typeof(Object) && isImage))
            {
                if (!type.IsAssignableFrom(typeof(Texture2D))) return null;
                var t = new Texture2D(2, 2);
                t.LoadImage(bytes());
                o = t;
            }
            else if (type == typeof(Sprite))
            {
                if (!isImage) return null;
                var t = new Texture2D(2, 2);
                t.LoadImage(bytes());
                t.name = name;
                o = Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f));
            }
            else if (type == typeof(AudioClip)) o = new AudioClip();
            else if (type == typeof(Font)) o = new Font();
            else if (type.IsAssignableFrom(typeof(TextAsset))) o = new TextAsset(bytes());
            else if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract)
            {
                var so = ScriptableObject.CreateInstance(type);
                try { JsonUtility.FromJsonOverwrite(System.Text.Encoding.UTF8.GetString(bytes()), so); } catch (Exception) { }
                o = so;
            }
            else return null;
            o.name = name;
            return o;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            var f = FindFile(path);
            if (f == null) return null;
            return MakeAsset(Path.GetFileNameWithoutExtension(f), Path.GetExtension(f), () => File.ReadAllBytes(f), systemTypeInstance);
        }
        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            var r = new ResourceRequest();
            // The load runs synchronously, and the request is marked done before it is returned;
            // in Unity a ResourceRequest finishes on a later frame.
            r.result = Load(path, type);
            r.SetDone();
            return r;
        }
        public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.SetDone(); return op; }
        public static void UnloadAsset(Object assetToUnload) { }
        /// <summary>
        /// Built-in resources are made from an empty byte array, so a Font or TextAsset comes back
        /// blank, unlike Unity, which returns the engine's built-in asset.
        /// </summary>
        public static T GetBuiltinResource<T>(string path) where T : Object { return (T)MakeAsset(path, Path.GetExtension(path), () => new byte[0], typeof(T)); }
    }
}

// Stand-in for ToLua's LuaFileUtils: where DoFile and require find Lua files (search paths on disk, Lua bundles).
using System.Collections.Generic;
using System.IO;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        protected static LuaFileUtils instance;
        public static LuaFileUtils Instance
        {
            get { if (instance == null) instance = new LuaFileUtils(); return instance; }
        }

        public bool beZip = false;
        protected List<string> searchPaths = new List<string>();
        protected Dictionary<string, UnityEngine.AssetBundle> zipMap = new Dictionary<string, UnityEngine.AssetBundle>();

        public LuaFileUtils() { instance = this; }

        // Adds a path pattern such as "/game/Lua/?.lua".
        public void AddSearchPath(string path, bool front = false)
        {
            path = path.Replace('\\', '/');
            if (searchPaths.Contains(path)) return;
            if (front) searchPaths.Insert(0, path); else searchPaths.Add(path);
        }

        // A Lua bundle (an AssetBundle of name.lua.bytes entries) that a loader overriding ReadFile looks into in zip mode.
        public void AddSearchBundle(string name, UnityEngine.AssetBundle bundle) { zipMap[name] = bundle; }

        public string FindFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return null;
            if (Path.IsPathRooted(fileName) && File.Exists(fileName)) return fileName;
            if (fileName.EndsWith(".lua")) fileName = fileName.Substring(0, fileName.Length - 4);
            fileName = fileName.Replace('.', '/');
            foreach (string pattern in searchPaths)
            {
                string full = pattern.Replace("?", fileName);
                if (File.Exists(full)) return full;
            }
            return null;
        }

        public virtual byte[] ReadFile(string fileName)
        {
            // beZip is ignored here, and this always reads from the search paths on disk. ToLua's
            // ReadFile reads from the added bundles when beZip is set.
            string path = FindFile(fileName);
            return path != null ? File.ReadAllBytes(path) : null;
        }
    }
}

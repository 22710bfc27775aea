// Stand-in for ToLua's LuaFileUtils: where DoFile and require find Lua files (search paths on disk).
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
            protected set { instance = value; }
        }

        public bool beZip = false;
        protected List<string> searchPaths = new List<string>();

        public LuaFileUtils() { instance = this; }

        // Adds a path pattern such as "/game/Lua/?.lua".
        public void AddSearchPath(string path, bool front = false)
        {
            path = path.Replace('\\', '/');
            if (searchPaths.Contains(path)) return;
            if (front) searchPaths.Insert(0, path); else searchPaths.Add(path);
        }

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
            string path = FindFile(fileName);
            return path != null ? File.ReadAllBytes(path) : null;
        }

        public virtual void Dispose() { instance = null; }
    }
}

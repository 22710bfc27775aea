/*
 * Serializable shapes of the resource manifest: a version string plus a name, hash and size for
 * each file.
 */
using System;
using System.Collections.Generic;

namespace Zenlarel
{
    // 资源清单 manifest.json：版本号和文件列表
    [Serializable]
    public class AssetFileList
    {
        public string version;
        public List<AssetFileItem> items = new List<AssetFileItem>();
    }

    [Serializable]
    public class AssetFileItem
    {
        public string name;
        public string hash;
        public int size;
    }
}

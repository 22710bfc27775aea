/*
 * Serializable holders for a version manifest: its version and its file entries. items starts as
 * an empty list rather than null, so a new manifest can be appended to at once.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 资源版本清单（JSON）：版本号和文件列表
/// </summary>
[Serializable]
public class AssetVersionList
{
    public string version;
    public List<AssetVersionItem> items = new List<AssetVersionItem>();
}

[Serializable]
public class AssetVersionItem
{
    public string name;
    public string hash;
    public int size;
    public bool asyn;
    public string group_;
}

/**
 * AssetLoadAssetBundleOperation
 * ************/

using UnityEngine;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Reads an asset bundle file through WWW and, when encrypted, decrypts the bytes and loads the
/// bundle from memory; State moves from None (reading) to Downloaded (in-memory load running) to
/// Done.
/// </summary>
public class AssetLoadAssetBundleOperation : AssetLoadOperation
{
    public enum State
    {
        None,
        Downloaded,
        Done
    }
    protected string m_AssetBundleName;
    protected AssetBundle m_AssetBundle;
    /// <summary>
    /// When true, the bytes are decrypted with a secret picked by the bundle name before the bundle
    /// is built.
    /// </summary>
    protected bool m_IsEncrypted;
    protected WWW m_WWW;
    protected AssetBundleCreateRequest m_Request;
    protected AssetBundleManifest m_AssetBundleManifest;

    protected State m_State;
    protected string m_Error;

    /// <summary>
    /// Tried in order by SearchFile; the first directory that holds the file wins.
    /// </summary>
    protected List<string> m_SearchPaths = new List<string>();
    
    public AssetLoadAssetBundleOperation(string assetBundleName, AssetBundleManifest assetBundleManifest = null, bool isEncrypted = false)
    {
        m_AssetBundleName = assetBundleName;
        m_AssetBundleManifest = assetBundleManifest;
        m_IsEncrypted = isEncrypted;
        m_State = State.None;
    }

    public string Error {
        get { return m_Error; }
    }

    public AssetBundle AssetBundle {
        get { return m_AssetBundle; }
    }

    public string AssetBundleName
    {
        get { return m_AssetBundleName; }
    }

    public float Progress
    {
        // Tracks only the WWW read, so the in-memory load of an encrypted bundle is not reflected
        // here.
        get { return (null != m_WWW) ? m_WWW.progress : 0; }
    }

    /// <summary>
    /// Must run before Update, which reads m_WWW without a null check.
    /// </summary>
    public void Start()
    {
        string prefix = "file://";

        string fileFullPath = SearchFile(m_AssetBundleName);
        if (string.IsNullOrEmpty(fileFullPath))
        {
            fileFullPath = string.Format("{0}{1}", GameSettings.OsAppContentPath, m_AssetBundleName);

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                prefix = string.Empty;
            }
        }

        m_WWW = new WWW(prefix + fileFullPath);
    }

    public override bool Update()
    {
        if (m_State == State.None)
        {
            // A read error finishes the operation with m_Error set and AssetBundle left null.
            if (!string.IsNullOrEmpty(m_WWW.error))
            {
                m_Error = m_WWW.error;
                m_State = State.Done;
                return false;
            }

            if (m_WWW.isDone)
            {
                m_State = State.Downloaded;
                if (m_IsEncrypted)
                {
                    byte[] buffer = m_WWW.bytes;
                    // Bundle names starting with "lua" use the Lua secret; every other name uses
                    // the asset bundle secret.
                    byte[] decrypted = CryptoUtil.Decrypt(buffer, m_AssetBundleName.StartsWith("lua") ? Zenlarel.SettingManager.Instance.luaSecret : Zenlarel.SettingManager.Instance.assetBundleEncryptSecret);
                    m_Request = AssetBundle.LoadFromMemoryAsync(decrypted);
                }
                else
                {
                    // Unencrypted bundles come straight from WWW and skip the Downloaded state.
                    m_AssetBundle = m_WWW.assetBundle;
                    m_State = State.Done;
                    return false;
                }
            }
        }
        else if (m_State == State.Downloaded)
        {
            if (m_Request.isDone)
            {
                m_AssetBundle = m_Request.assetBundle;
                m_State = State.Done;
                return false;
            }
        }


        return true;
    }

    public override bool IsDone()
    {
        return m_State == State.Done;
    }

    public void Dispose()
    {
        // Releases only the WWW; the loaded AssetBundle is left to whoever took it from the
        // AssetBundle property.
        if (m_WWW != null)
        {
            m_WWW.Dispose();
        }
    }

    public string SearchFile(string fileName)
    {
        string fullPath = null;
        for (int i = 0; i < m_SearchPaths.Count; ++i)
        {
            // Paths are joined with no separator, so each search path must end with one; e.g.
            // "/data/" and "ui/main" give "/data/ui/main".
            fullPath = string.Format("{0}{1}", m_SearchPaths[i], fileName);
            if (File.Exists(fullPath))
            {
                return fullPath;
            }
        }

        return null;
    }

    public bool AddSearchPath(string path, bool front = false)
    {
        int index = m_SearchPaths.IndexOf(path);
        // A path already in the list is refused with false and the order stays unchanged.
        if (index >= 0) 
        {
            return false;
        }

        if (front)
        {
            // front puts the path ahead of all others, so it is checked first.
            m_SearchPaths.Insert(0, path);
        }
        else
        {
            m_SearchPaths.Add(path);
        }
        return true;
    }

    public bool RemoveSearchPath(string path)
    {
        int index = m_SearchPaths.IndexOf(path);
        if (index >= 0)
        {
            m_SearchPaths.RemoveAt(index);
            return true;
        }

        return false;
    }
}

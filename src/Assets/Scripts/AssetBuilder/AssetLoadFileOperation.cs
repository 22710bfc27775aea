/**
 * AssetLoadFileOperation
 * ************/

using UnityEngine;
using System.IO;
using System.Collections.Generic;

/// <summary>
/// Reads a file's bytes through WWW, either from a fixed prefix directory or by searching
/// directories with the app content path as fallback; callers read the result from the WWW
/// property.
/// </summary>
public class AssetLoadFileOperation : AssetLoadOperation
{
    protected WWW m_WWW;
    protected string m_Error;

    protected string m_FileName;
    protected string m_FilePath;
    protected string m_FilePrefixDir;
    protected bool m_Deepin;
    protected List<string> m_SearchPaths = new List<string>();

    public AssetLoadFileOperation(string fileName, string filePrefixDir = "")
    {
        m_FileName = fileName;
        m_FilePrefixDir = filePrefixDir;
        // An empty prefix turns on searching; a given prefix is used as is.
        m_Deepin = string.IsNullOrEmpty(m_FilePrefixDir);
    }

    public AssetLoadFileOperation(string fileName, bool deepin)
    {
        m_FileName = fileName;
        // m_FilePrefixDir stays null here; with deepin false the path becomes just fileName, since
        // string concatenation treats null as empty.
        m_Deepin = deepin;
    }

    public string Error {
        get { return m_Error; }
    }

    public WWW WWW {
        get { return m_WWW; }
    }

    public string FileName {
        get { return m_FileName; }
    }

    public float Progress
    {
        get { return (null != m_WWW) ? m_WWW.progress : 0; }
    }

    public void Start()
    {
        string prefix = "file://";

        if (m_Deepin)
        {
            m_FilePath = SearchFile(m_FileName);
            if (string.IsNullOrEmpty(m_FilePath))
            {
                m_FilePath = GameSettings.OsAppContentPath + m_FileName;

                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    prefix = string.Empty;
                }
            }
        }
        else
        {
            m_FilePath = m_FilePrefixDir + m_FileName;
        }

        m_WWW = new WWW(prefix + m_FilePath);
    }

    public override bool Update()
    {
        // On error this returns false so the caller stops ticking; Error then holds the WWW
        // message.
        if (!string.IsNullOrEmpty(m_WWW.error))
        {
            m_Error = m_WWW.error;
            return false;
        }

        if (m_WWW.isDone)
        {
            return false;
        }

        return true;
    }

    public override bool IsDone()
    {
        // Reads m_WWW directly, so Start must have been called first.
        return m_WWW.isDone;
    }

    public void Dispose()
    {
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
            // The first search path whose joined path exists wins; each path needs its own
            // trailing separator.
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
        // Returns false for a path already present, so the list never holds duplicates.
        int index = m_SearchPaths.IndexOf(path);
        if (index >= 0)
        {
            return false;
        }

        if (front)
        {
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

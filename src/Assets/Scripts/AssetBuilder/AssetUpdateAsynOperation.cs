/**
 * AssetUpdateOperation
 * ************/

using UnityEngine;
using UnityEngine.Networking;
using System;
using System.Collections.Generic;
using System.IO;
using Object = System.Object;

/// <summary>
/// Downloads a given list of asset files, unzips when there is anything to unzip, moves files from
/// the install path into the resource path and merges a saved version list, all through a state
/// machine ticked by Update.
/// </summary>
public class AssetUpdateAsynOperation : AssetLoadOperation
{
    /// <summary>
    /// Called at the end of every Update with the current Progress.
    /// </summary>
    public delegate void OnChange(float progress);
    public const string NotFound = "NotFound";
    public const string Stop = "Stop";
    public const string Fail = "Fail";
    public const string Invalid = "Invalid";
    public const string NetworkUnreachable = "NetworkUnreachable";
    public const string PingFail = "PingFail";
    public AssetUpdateAsynOperation.OnChange onChange;
    public enum State
    {
        Init = 0,
        /// <summary>
        /// The values are distinct bit flags, but m_State holds only one of them at a time.
        /// </summary>
        CompareAssetVersion = 1 << 3,
        Upgrade = 1 << 4,
        AfterUpgrade = 1 << 5,
        Unzip = 1 << 6,
        AfterUnzip = 1 << 7,
        Done = 1 << 8
    }

    protected string m_TemporaryPath;
    protected string m_InstallPath;
    protected string m_ResourcePath;
    protected string m_DownloadUrl;

    protected State m_State;

    protected string m_Error;
    protected string m_Message;
    protected float m_Progress;
    /// <summary>
    /// Share of the progress bar given to unzipping; set to 0 in the constructor, so the download
    /// step fills the whole bar.
    /// </summary>
    protected float m_ProgressRatioForUnzip;

    /// <summary>
    /// Set by RequestStop; Update checks it first, and it makes IsDone true.
    /// </summary>
    protected bool m_ShouldStop;

    protected AssetLoadFileOperation m_LoadLocalAssetVersionOp;
    protected Zenlarel.AssetMultiHttpDownloadOperation m_UpgradeOp;
    protected FileListUnzipOperation m_FileListUnzipOp;

    protected bool m_IsOverwrite;

    protected AssetVersionList m_FileListDownloaded;
    protected AssetVersionList m_FileListRemote;

    protected List<AssetVersionItem> m_FileListToDownload = new List<AssetVersionItem>();
    protected List<FileListUnzipOperation.FileItem> m_FileListToUnzip = new List<FileListUnzipOperation.FileItem>();
    private string m_AssetVersionFileName;

    /// <summary>
    /// needasyn becomes the download list itself, with no copy; MoveFile joins paths by plain
    /// concatenation, so the path arguments need a trailing separator.
    /// </summary>
    public AssetUpdateAsynOperation(List<AssetVersionItem> needasyn, string temporaryPath = "", string installPath = "",string resourcePath = "", string versionfilename = "", string url = "")
    {
        m_TemporaryPath = temporaryPath;
        m_InstallPath = installPath;
        m_FileListToDownload = needasyn;
        m_AssetVersionFileName = versionfilename;
        m_DownloadUrl = url;
        m_ResourcePath = resourcePath;

        m_IsOverwrite = false;
        m_ProgressRatioForUnzip = 0.0f;
        m_State = State.Init;
    }

    public string Error {
        get { return m_Error; }
    }

    public string Message {
        get { return m_Message; }
    }

    /// <summary>
    /// [0, 1]
    /// 进度将组成两阶段: 下载 和 解压
    /// </summary>
    public float Progress {
        get { return m_Progress; }
    }

    public void Start()
    {
        // With no network the operation is Done at once with NetworkUnreachable.
        if (!CheckNetwork())
        {
            m_Error = NetworkUnreachable;
            m_State = State.Done;
            return;
        }

        NetworkManager.Instance.TestConnection();
        m_State = State.CompareAssetVersion;
    }

    public override bool Update()
    {        
        if (m_ShouldStop)
        {
            // Asks the running download to stop and reports Stop; m_State is left as it was.
            if (m_UpgradeOp != null)
            {
                m_UpgradeOp.RequestStop();
            }
            m_Error = Stop;
            return false;
        }

        if (m_State == State.CompareAssetVersion)
        {
            CompareAssetVersion();
        }
        else if (m_State == State.Upgrade)
        {
            // Epsilon avoids division by zero when the total is 0; e.g. 30 of 120 bytes with an
            // unzip share of 0.2 gives 0.25 * 0.8 = 0.2.
            float ratioOfDownload = m_UpgradeOp.DownloadSize * 1.0f / Mathf.Max((float)m_UpgradeOp.TotalFileSize, Mathf.Epsilon);
            m_Progress = ratioOfDownload * (1 - m_ProgressRatioForUnzip);
            if (!string.IsNullOrEmpty(m_UpgradeOp.Error))
            {
                m_Error = Fail;
                m_Message = m_UpgradeOp.Error;
                m_State = State.Done;
            }
            else
            {
                if (m_UpgradeOp.IsDone())
                {
                    // The next tick decides whether an unzip step is needed.
                    m_State = State.AfterUpgrade;
                }
            }
        }
        else if (m_State == State.AfterUpgrade)
        {
            if (m_FileListToUnzip.Count > 0)
            {
                m_State = State.Unzip;
                // Unzipping starts only when the unzip list has entries; otherwise the state goes
                // straight to moving files.
                m_FileListUnzipOp = FileHelper.Instance.MultiUnzipFile(m_FileListToUnzip.ToArray(), false);
            }
            else
            {
                m_State = State.AfterUnzip;
                m_FileListUnzipOp = null;
            }
        }
        else if (m_State == State.Unzip)
        {
            float ratioOfUnzip = m_FileListUnzipOp.UnzipedSize * 1.0f / Mathf.Max((float)m_FileListUnzipOp.TotalFileSize, Mathf.Epsilon);
            // Starts where download progress ended; e.g. a share of 0.2 with half unzipped gives
            // 0.8 + 0.1 = 0.9.
            m_Progress = (1 - m_ProgressRatioForUnzip) + m_ProgressRatioForUnzip * ratioOfUnzip;
            Debug.Log("AssetUpdateOperation > unzip: progress = " + m_Progress);
            if (!string.IsNullOrEmpty(m_FileListUnzipOp.Error))
            {
                Debug.Log("error");
                m_Error = Fail;
                m_Message = m_FileListUnzipOp.Error;
                m_State = State.Done;
            }
            else
            {
                if (m_FileListUnzipOp.IsDone())
                {
                    Debug.Log("下载完毕");

                    m_State = State.AfterUnzip;
                }
            }
        }
        else if (m_State == State.AfterUnzip)
        {
            try
            {
                for (int i = 0; i < m_FileListToDownload.Count; i++)
                {
                    AssetVersionItem item = m_FileListToDownload[i];
                    if (item.name.EndsWith(".zip"))
                    {
                        // Removing ".zip" from the name gives the directory that is moved, e.g.
                        // "video/intro.zip" moves directory "video/intro".
                        MoveDirectory(item.name.Replace(".zip",string.Empty), m_InstallPath, m_ResourcePath);

                        string path = Path.Combine(m_InstallPath, item.name);
                        // Only logs; the zip file itself is neither moved nor deleted.
                        if (File.Exists(path))
                        {
                            Debug.Log("VIDEO 过滤");
                        }
                    }
                    else
                    {
                        MoveFile(item.name, m_InstallPath, m_ResourcePath);
                    }
                }
            }
            catch (Exception e)
            {
                // A failure here still saves the file list and moves to Done, with Fail in Error.
                Debug.Log("error" + e.ToString());
                m_Message = e.ToString();
                m_Error = Fail;
            }

            //保存更新完成后的本地资源列表文件
            SaveDownloadedFileList();

            m_State = State.Done;
        }

        if (onChange != null)
        {
            onChange(this.Progress);
        }

        // Returns false once Done; failures also end in Done, so callers read Error to tell the
        // outcomes apart.
        return m_State != State.Done;
    }

    protected void CompareAssetVersion()
    {
        // An empty list skips downloading and goes on to the unzip check.
        if (m_FileListToDownload.Count > 0)
        {
            List<Zenlarel.AssetMultiHttpDownloadOperation.FileItem> fileList = new List<Zenlarel.AssetMultiHttpDownloadOperation.FileItem>();
            foreach (AssetVersionItem item in m_FileListToDownload)
            {
                fileList.Add(new Zenlarel.AssetMultiHttpDownloadOperation.FileItem()
                {
                    fileName = item.name,
                    fileSize = item.size,
                    asyn = item.asyn
                });
            }

            m_State = State.Upgrade;

            // Files download to the temporary path and land in the install path, without
            // overwriting.
            m_UpgradeOp = FileHelper.Instance.MultiDownloadFile(fileList.ToArray(), m_TemporaryPath, m_InstallPath, m_DownloadUrl, m_IsOverwrite, 5000);
        }
        else
        {
            m_State = State.AfterUpgrade;
        }
    }

    protected void SaveDownloadedFileList()
    {
        // Nothing is saved while no remote list is held.
        if (m_FileListRemote == null)
            return;

        if (m_FileListDownloaded == null)
        {
            m_FileListDownloaded = new AssetVersionList();
        }

        Dictionary<string, int> fileListMap = new Dictionary<string, int>();
        for (int i = 0; i < m_FileListDownloaded.items.Count; ++i)
        {
            AssetVersionItem oldItem = m_FileListDownloaded.items[i];
            // If a name repeats in the old list, its first index is the one kept.
            if (!fileListMap.ContainsKey(oldItem.name))
            {
                fileListMap.Add(oldItem.name, i);
            }
        }
        for (int i = 0; i < m_FileListRemote.items.Count; ++i)
        {
            AssetVersionItem item = m_FileListRemote.items[i];
            if (fileListMap.ContainsKey(item.name))
            {
                int index = fileListMap[item.name];
                AssetVersionItem oldItem = m_FileListDownloaded.items[index];

                // A matching name with a new hash replaces the old entry in place and new names
                // are appended; e.g. old {a:h1} with remote {a:h2, b:h3} gives {a:h2, b:h3}.
                if (oldItem.hash != item.hash)
                {
                    m_FileListDownloaded.items[index] = item;
                }
            }
            else
            {
                m_FileListDownloaded.items.Add(item);
            }
        }

        //save file list
        try
        {
            string jsonString = JsonUtility.ToJson(m_FileListDownloaded);
            // The merged list is written as JSON under the resource path; a write failure sets
            // Fail.
            FileHelper.Instance.WriteFile("assetDownloadedVersions.json", jsonString, m_ResourcePath);
        }
        catch (System.Exception e)
        {
            m_Message = e.ToString();
            m_Error = Fail;
        }
    }

    public override bool IsDone()
    {
        // A stop request counts as done even before the state reaches Done.
        return m_ShouldStop || m_State == State.Done;
    }

    public bool IsUpgrade()
    {
        return !m_ShouldStop && m_State == State.Upgrade;
    }

    public bool IsUnzip()
    {
        return !m_ShouldStop && m_State == State.Unzip;
    }

    public void RequestStop()
    {
        m_ShouldStop = true;
    }

    protected void MoveFile(string fileName, string fromPath, string toPath)
    {
        // Joined without a separator, so toPath must end with one.
        string toFullPath = (toPath) + fileName;
        PathUtil.CheckDirectory(toFullPath);
        string fromFullPath = fromPath + fileName;
        // A missing source file is skipped silently; an existing target is overwritten and the
        // source deleted.
        if (File.Exists(fromFullPath))
        {
            File.Copy(fromFullPath, toFullPath, true);
            File.Delete(fromFullPath);
        }
    }

    public void MoveDirectory(string dir , string fromPath, string toPath)
    {
        string fromDir = System.IO.Path.Combine(fromPath, dir);
        string toDir = System.IO.Path.Combine(toPath, dir);

        if (!Directory.Exists(fromDir))
            return;

        if (!Directory.Exists(toDir))
        {
            Directory.CreateDirectory(toDir);
        }

        // Each file is copied with overwrite and then deleted; the source directories themselves
        // are kept, left empty.
        DirectoryInfo fromDirInfo = new DirectoryInfo(fromDir);
        FileInfo[] files = fromDirInfo.GetFiles();
        for (int i = 0; i < files.Length; ++i)
        {
            files[i].CopyTo(Path.Combine(toDir, files[i].Name), true);  
            files[i].Delete();
        }
        DirectoryInfo[] dirs = fromDirInfo.GetDirectories();
        for (int i = 0; i < dirs.Length; ++i)
        {
            // Recurses into each subdirectory, keeping its name under the target.
            MoveDirectory(dirs[i].Name, fromDir, toDir);
        }
    }

    protected bool CheckNetwork()
    {
        // Only local area network and carrier data count as reachable.
        return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork;
    }
}

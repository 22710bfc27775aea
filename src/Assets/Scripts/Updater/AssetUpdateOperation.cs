/*
 * Runs a polled, state-driven update of downloadable assets. Start fetches the app version from
 * local, temporary and remote locations, and each later Update call advances one step. If the
 * remote app version is newer, the remote asset list is compared by name and hash with the
 * installed and previously downloaded lists. Changed files are downloaded into the install path
 * and zip archives extracted, then the results and both version files are moved into the resource
 * path. Error and Message report the outcome once the state reaches Done, and RequestStop ends the
 * run at the next Update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Zenlarel;

public class AssetUpdateOperation : AssetLoadOperation {
    /// <summary>
    /// Values assigned to Error when a run ends abnormally; a run that finishes normally leaves
    /// Error unset.
    /// </summary>
    public const string NotFound = "NotFound";
    public const string Stop = "Stop";
    public const string Fail = "Fail";
    public const string Invalid = "Invalid";
    public const string NetworkUnreachable = "NetworkUnreachable";
    public const string PingFail = "PingFail";

    /// <summary>
    /// Steps in the order Update walks them; values are only compared for equality here. The two
    /// compare states last only within a single Update call, because the compare methods move
    /// straight on.
    /// </summary>
    public enum State {
        Init = 0,
        LoadAppVersion = 1,
        CompareAppVersion = 2,
        LoadAssetVersion = 4,
        CompareAssetVersion = 8,
        Upgrade = 16,
        AfterUpgrade = 32,
        Unzip = 64,
        AfterUnzip = 128,
        Done = 256,
        CompareModuleVersion = 512,
    }

    protected string m_TemporaryPath;
    protected string m_InstallPath;
    protected string m_ResourcePath;
    protected string m_AppVersionFileName;
    protected string m_AssetVersionFileName;
    protected string m_DownloadUrl;
    protected State m_State;


    protected string m_Error;
    protected string m_Message;
    protected float m_Progress;
    /// <summary>
    /// Share of the progress bar reserved for extraction, set in ExtractDiff; downloads fill the
    /// remaining 1 - ratio.
    /// </summary>
    protected float m_ProgressRatioForUnzip;
    protected bool m_ShouldStop = false;
    

    private AssetLoadFileOperation m_LoadLocalLuaVersionOp;
    private AssetLoadFileOperation m_LoadLocalAppVersionOp;
    private AssetLoadFileOperation m_LoadLuaVersionOp;
    private AssetLoadFileOperation m_LoadLocalModuleVersionOp;
    private AssetLoadRemoteFileOperation m_LoadRemoteLuaVersionOp;
    private AssetLoadRemoteFileOperation m_LoadRemoteAppVersionOp;
    private AssetLoadRemoteFileOperation m_LoadRemoteLuaAppVersionOp;
    private AssetLoadFileOperation m_LoadTemporaryAppVersionOp;
    protected AssetLoadFileOperation m_LoadLocalAssetVersionOp;
    protected AssetLoadRemoteFileOperation m_LoadRemoteAssetVersionOp;
    protected AssetLoadFileOperation m_LoadLocalDownloadedAssetVersionOp;
    
    
    protected AssetMultiHttpDownloadOperation m_UpgradeOp;
    protected FileListUnzipOperation m_FileListUnzipOp;

    protected List<AssetVersionItem> m_FileListToDownload = new List<AssetVersionItem>();
    protected Dictionary<string, AssetVersionItem> m_FileListToDownloadDic = new Dictionary<string, AssetVersionItem>();
    protected List<FileListUnzipOperation.FileItem> m_FileListToUnzip = new List<FileListUnzipOperation.FileItem>(); 
    /// <summary>
    /// Set when the temporary folder already holds an app version that differs from the remote one.
    /// It is passed to the downloader when the upgrade starts.
    /// </summary>
    protected bool m_IsOverwrite;
    protected AssetVersionList m_FileListDownloaded;
    public AssetVersionList m_FileListRemote;
    protected Dictionary<string, AssetVersionList> m_FileAddLuaListRemote ;
    protected Dictionary<string, AssetVersionList> m_FileAddLuaListDownloaded;
    public delegate void OnChange(float progress);
    public OnChange onChange = null;

    public AssetUpdateOperation(
        string appVersionFileName,
        string assetVersionFileName,
        string url,
        string temporaryPath = "",
        string installPath = "",
        string resourcePath = ""
        ) {
        m_TemporaryPath = temporaryPath;
        m_InstallPath = installPath;
        m_ResourcePath = resourcePath;
        m_AppVersionFileName = appVersionFileName;
        m_AssetVersionFileName = assetVersionFileName;
        m_DownloadUrl = url;
        m_IsOverwrite = false;
        m_ProgressRatioForUnzip = 0;
        m_State = State.Init;
    }

    public string Error {
        get { return m_Error; }
    }

    public string Message
    {
        get { return m_Message; }
    }

    public float Progress {
        get { return m_Progress; }
    }

    /// <summary>
    /// Must be called before Update. Without carrier or LAN reachability the run ends at once with
    /// NetworkUnreachable; otherwise the three app version loads run in parallel.
    /// </summary>
    public void Start() {
        if (!CheckNetwork())
        {
            m_Error = NetworkUnreachable;
            m_State = State.Done;
            return;
        }
        NetworkManager.Instance.TestConnection();
        m_State = State.LoadAppVersion;

        m_LoadLocalAppVersionOp = FileHelper.Instance.LoadFile(m_AppVersionFileName, string.Empty);
        m_LoadTemporaryAppVersionOp = FileHelper.Instance.LoadFile(m_AppVersionFileName, m_TemporaryPath);
        m_LoadRemoteAppVersionOp = FileHelper.Instance.LoadRemoteFile(m_DownloadUrl + m_AppVersionFileName, 5f);
    }

    /// <summary>
    /// Advances at most one step per call and returns true while work remains, so callers poll it
    /// until it returns false. A stop request takes priority over every state: it forwards the stop
    /// to an active download and reports Stop.
    /// </summary>
    public override bool Update() {
        if (m_ShouldStop) {
            if (m_UpgradeOp != null)
            {
                m_UpgradeOp.RequestStop();
            }

            m_Error = Stop;
            return false;
        }

        if (m_State == State.LoadAppVersion) {
            // Only a remote failure aborts. Local and temporary loads may fail, and
            // CompareAppVersion treats a failed local load as an empty version that always needs
            // an update.
            if (!string.IsNullOrEmpty(m_LoadRemoteAppVersionOp.Error)) {
                m_Error = NotFound;
                m_Message = "fail to load remote app version for " + m_LoadRemoteAppVersionOp.Error;
                m_State = State.Done;
            } else if (m_LoadRemoteAppVersionOp.IsDone() &&
                m_LoadLocalAppVersionOp.IsDone() &&
                m_LoadTemporaryAppVersionOp.IsDone()) {
                m_State = State.CompareAppVersion;
                this.CompareAppVersion();
            }
        } else if(m_State == State.LoadAssetVersion) 
        {
            if (!string.IsNullOrEmpty(m_LoadRemoteAssetVersionOp.Error))
            {
                m_Error = NotFound;
                m_Message = "fail to load remote asset version for " + m_LoadRemoteAssetVersionOp.Error;
                m_State = State.Done;
            }
            else if (m_LoadRemoteAssetVersionOp.IsDone() &&
                m_LoadLocalAssetVersionOp.IsDone() && 
                m_LoadLocalDownloadedAssetVersionOp.IsDone())
            {
                m_State = State.CompareAssetVersion;
                this.CompareAssetVersion();
            }
        }
        else if (m_State == State.Upgrade)
        {
            // Downloading fills the first (1 - unzip share) of progress, and Mathf.Epsilon keeps
            // the division defined when the total size is 0. With 2 zips among 8 remote files the
            // share is 0.125, so half the bytes downloaded gives 0.5 × 0.875 = 0.4375.
            float ratioOfDownload = m_UpgradeOp.DownloadSize * 1f / Mathf.Max(m_UpgradeOp.TotalFileSize, Mathf.Epsilon);
            m_Progress = ratioOfDownload * (1 - m_ProgressRatioForUnzip);
            if (!string.IsNullOrEmpty(m_UpgradeOp.Error))
            {
                m_Error = Fail;
                m_Message = m_UpgradeOp.Error;
                m_State = State.Done;
            }
            else if (m_UpgradeOp.IsDone())
            {
                m_State = State.AfterUpgrade;
            }
        }
        else if (m_State == State.AfterUpgrade)
        {
            // With no archives to extract, the Unzip state is skipped and the next call goes
            // straight to moving files.
            if (m_FileListToUnzip.Count > 0)
            {
                m_State = State.Unzip;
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
            float ratioOfUnzip = m_FileListUnzipOp.UnzipedSize * 1f / Mathf.Max(m_FileListUnzipOp.TotalFileSize, Mathf.Epsilon);
            Debug.Log(ratioOfUnzip + "over:" + m_FileListUnzipOp.UnzipedSize);
            // Extraction fills the rest of the bar, from 1 - share up to 1. In the example above,
            // half the archive bytes extracted gives 0.875 + 0.125 × 0.5 = 0.9375.
            m_Progress = (1-m_ProgressRatioForUnzip) + (m_ProgressRatioForUnzip * ratioOfUnzip);
            Debug.Log("AssetUpdateOperation > unzip: progress = " + m_Progress);
            if (!string.IsNullOrEmpty(m_FileListUnzipOp.Error))
            {
                Debug.Log("error");
                m_Error = Fail;
                m_Message = m_FileListUnzipOp.Error;
                m_State = State.Done;
            }
            else if (m_FileListUnzipOp.IsDone())
            {
                Debug.Log("下载完毕");
                m_State = State.AfterUnzip;
            }
        }
        else if (m_State == State.AfterUnzip)
        {
            try
            {
                for (int i = 0; i < m_FileListToDownload.Count; i++)
                {
                    AssetVersionItem item = m_FileListToDownload[i];
                    // For an archive, its extracted folder (the name without .zip) is moved from
                    // the install path to the resource path, and the archive file itself stays in
                    // the install path. Other files are moved one by one.
                    if (item.name.EndsWith(".zip"))
                    {
                        MoveDirectory(item.name.Replace(".zip", string.Empty), m_InstallPath, m_ResourcePath);

                        string zipPath = Path.Combine(m_InstallPath, item.name);
                        if (File.Exists(zipPath))
                        {
                            Debug.Log("VIDEO 过滤");
                        }
                    }
                    else
                    {
                        MoveFile(item.name, m_InstallPath, m_ResourcePath);
                    }
                }
                // The version files leave the temporary path only after every asset is in place,
                // and the downloaded record is saved last.
                MoveFile(m_AssetVersionFileName, m_TemporaryPath, m_ResourcePath);
                MoveFile(m_AppVersionFileName, m_TemporaryPath, m_ResourcePath);
                SaveDownloadedFileList();
            }
            catch (Exception e)
            {
                // Any I/O failure marks the run as Fail, but the state still becomes Done below,
                // so files already moved stay moved.
                Debug.Log("error" + e.ToString());
                m_Message = e.ToString();
                m_Error = Fail;
            }
            m_State = State.Done;
        }

        // The progress callback fires on every call that is not stopped, including the one that
        // reaches Done.
        if(onChange!=null)
        {
            onChange(this.Progress);
        }

        return m_State != State.Done;
    }

    private void CompareAppVersion()
    {
        string remoteAppVersion = m_LoadRemoteAppVersionOp.RequestTxt;
        string localAppVersion = string.IsNullOrEmpty(m_LoadLocalAppVersionOp.Error) ? m_LoadLocalAppVersionOp.WWW.text : string.Empty;
        Debug.Log("服务器版本：" + remoteAppVersion + " 本地版本：" + localAppVersion);
        // CompareVersion returning zero or more means the local version is not lower, so nothing
        // is downloaded and the run ends without an error.
        if (localAppVersion.Length > 0 && (Zenlarel.MiscUtil.CompareVersion(localAppVersion, remoteAppVersion) >= 0))
        {
            Debug.Log("版本一致");
            m_Message = "The local module version is not lower than the version of remote module";
            m_State = State.Done;
        }
        else {
            Debug.Log("需要下载：" + m_AppVersionFileName);
            // The callback runs synchronously, so on success the asset version loads start within
            // this same Update call. On failure WieteVersionFile has already ended the run.
            WieteVersionFile(remoteAppVersion,(bool success) => {
                if (success) {
                    LoadAssetsFile();
                }
            });
        }
    }

    
    /// <summary>
    /// Starts three parallel loads: the installed asset list, the remote list, and the record of
    /// earlier downloads in assetDownloadedVersions.json, which SaveDownloadedFileList writes.
    /// </summary>
    private void LoadAssetsFile()
    {
        m_State = State.LoadAssetVersion;
        m_LoadLocalAssetVersionOp = FileHelper.Instance.LoadFile(m_AssetVersionFileName, string.Empty);
        m_LoadRemoteAssetVersionOp = FileHelper.Instance.LoadRemoteFile(m_DownloadUrl + m_AssetVersionFileName, 6f);
        m_LoadLocalDownloadedAssetVersionOp = FileHelper.Instance.LoadFile("assetDownloadedVersions.json", string.Empty);
        Debug.Log("url:" + m_DownloadUrl + m_AssetVersionFileName);
    }

    //写入新的版本文件
    private void WieteVersionFile(string remoteAppVersion,Action<bool> cb) 
    {
        // Writes the remote app version into the temporary path and reports the result through cb.
        // A different version already in the temporary path sets m_IsOverwrite first.
        string tempVersion = m_LoadTemporaryAppVersionOp.WWW.text;
        if (!string.IsNullOrEmpty(tempVersion) && remoteAppVersion != tempVersion)
        {
            m_IsOverwrite = true;
        }
        try
        {
            Debug.Log("写入版本");
           FileHelper.Instance.WriteFile(m_AppVersionFileName, m_LoadRemoteAppVersionOp.RequestTxt, m_TemporaryPath);
        }
        catch (Exception e)
        {
            m_Message = e.ToString();
            m_Error = Fail;
            m_State = State.Done;
            if (cb != null) { cb(false); }
            return;
        }
        if (cb != null) { cb(true); }

    }


    /// <summary>
    /// Parses the remote, installed and previously downloaded asset lists, turning the
    /// ArgumentException JsonUtility throws on malformed JSON into a null list. Only the remote
    /// list is required: it must parse, carry a version and name only relative paths, otherwise the
    /// run ends with Invalid. A missing local or downloaded list means remote files are compared
    /// against fewer entries.
    /// </summary>
    protected void CompareAssetVersion()
    {
        AssetVersionList assetVersionLocal = null;
        try
        {
            m_FileListRemote = JsonUtility.FromJson<AssetVersionList>(m_LoadRemoteAssetVersionOp.RequestTxt);
        }
        catch (ArgumentException)
        {
            m_FileListRemote = null;
        }

        if (m_FileListRemote == null || m_FileListRemote.version == null)
        {
            m_Error = Invalid;
            m_Message = "Invalid format of remote asset version";
            m_State = State.Done;
            return;
        }
        if (m_FileListRemote.items != null)
        {
            for (int i = 0; i < m_FileListRemote.items.Count; i++)
            {
                AssetVersionItem remoteItem = m_FileListRemote.items[i];
                if (remoteItem == null || !IsRelativeFileName(remoteItem.name))
                {
                    m_Error = Invalid;
                    m_Message = "Invalid file name in remote asset version";
                    m_State = State.Done;
                    return;
                }
            }
        }
        try
        {
            assetVersionLocal = JsonUtility.FromJson<AssetVersionList>(m_LoadLocalAssetVersionOp.WWW.text );
        }
        catch (ArgumentException)
        {
            assetVersionLocal = null;
        }

        try
        {
            m_FileListDownloaded = JsonUtility.FromJson<AssetVersionList>(m_LoadLocalDownloadedAssetVersionOp.WWW.text);
        }
        catch (ArgumentException)
        {
            m_FileListDownloaded = null;
        }


        ExtractDiff(assetVersionLocal, m_FileListRemote, m_FileListDownloaded);
    }



    /// <summary>
    /// Rejects empty names, rooted paths and any segment equal to "..", splitting on both slash
    /// kinds. So "a/../b" and "..\x" fail, while "a..b/c" passes.
    /// </summary>
    private static bool IsRelativeFileName(string name)
    {
        if (string.IsNullOrEmpty(name) || Path.IsPathRooted(name))
        {
            return false;
        }
        foreach (string part in name.Split('/', '\\'))
        {
            if (part == "..")
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Builds a name-to-entry map from the installed list and then the downloaded list. On a
    /// duplicate name the first entry wins, so an installed entry hides a downloaded one. A remote
    /// file is queued when its name is missing from the map or its hash differs. Example: installed
    /// a.png has h1, downloaded a.png has h2, remote a.png has h2; the map holds h1, so a.png is
    /// downloaded again.
    /// </summary>
    protected void ExtractDiff(AssetVersionList lsLocal, AssetVersionList lsRemote, AssetVersionList lsDownloaded)
    {
        //取本地和已下载的文件做个hash匹配字典
        Dictionary<string, AssetVersionItem> matchDict = new Dictionary<string, AssetVersionItem>();
        if (lsLocal != null)
        {
            for (int i = 0; i < lsLocal.items.Count; i++)
            {
                AssetVersionItem item = lsLocal.items[i];
                if (!matchDict.ContainsKey(item.name))
                {
                    matchDict.Add(item.name, item);
                }
            }
        }
        if (lsDownloaded != null)
        {
            for (int i = 0; i < lsDownloaded.items.Count; i++)
            {
                AssetVersionItem item = lsDownloaded.items[i];
                if (!matchDict.ContainsKey(item.name))
                {
                    matchDict.Add(item.name, item);
                }
            }
        }

        m_FileListToDownload.Clear();
        for (int i = 0; i < lsRemote.items.Count; i++)
        {
            AssetVersionItem item = lsRemote.items[i];
            bool shouldDownload = false;
            if (!matchDict.ContainsKey(item.name))
            {
                shouldDownload = true;
            }
            else if (matchDict[item.name].hash != item.hash)
            {
                shouldDownload = true;
            }
            if (shouldDownload)
            {
                m_FileListToDownload.Add(item);
                // Archives are also queued for extraction, with no password, into an install-path
                // folder named like the archive minus .zip.
                if (item.name.EndsWith(".zip"))
                {
                    m_FileListToUnzip.Add(new FileListUnzipOperation.FileItem
                    {
                        fileName = m_InstallPath + item.name,
                        fileSize = item.size,
                        unzipedFolder = m_InstallPath + item.name.Replace(".zip", string.Empty),
                        password = string.Empty
                    });
                }
            }
        }

        if (m_FileListToDownload.Count > 0) {
            // Each archive claims half a file's share of the bar, so 2 archives among 8 remote
            // files give 2 × 0.5 / 8 = 0.125. The remote asset list is written to the temporary
            // path before downloads begin and only moved into place in AfterUnzip.
            m_ProgressRatioForUnzip = m_FileListToUnzip.Count <= 0 ? 0 : m_FileListToUnzip.Count * 0.5f / lsRemote.items.Count;

            try {
                FileHelper.Instance.WriteFile(m_AssetVersionFileName, m_LoadRemoteAssetVersionOp.RequestTxt, m_TemporaryPath);
            } catch (Exception e) {
                m_Message = e.ToString();
                m_Error = Fail;
                m_State = State.Done;
                return;
            }
            List<AssetMultiHttpDownloadOperation.FileItem> items = new List<AssetMultiHttpDownloadOperation.FileItem>();
            foreach (var fileItem in m_FileListToDownload)
            {
                items.Add(new AssetMultiHttpDownloadOperation.FileItem
                {
                    fileName = fileItem.name,
                    fileSize = fileItem.size,
                    asyn = fileItem.asyn
                });
            }
            m_State = State.Upgrade;
            m_UpgradeOp =
                FileHelper.Instance.MultiDownloadFile(items.ToArray(), m_TemporaryPath, m_InstallPath, m_DownloadUrl, m_IsOverwrite, 20000);
        } else
        {
            // With nothing to download, the remote list is still saved and the run moves to
            // AfterUpgrade. That step then moves the version files and updates the downloaded
            // record.
            try
            {
                FileHelper.Instance.WriteFile(m_AssetVersionFileName, m_LoadRemoteAssetVersionOp.RequestTxt, m_TemporaryPath);
            }
            catch (Exception e)
            {
                m_Message = e.ToString();
                m_Error = Fail;
                m_State = State.Done;
                return;
            }
            m_State = State.AfterUpgrade;
        }
    }

    

    /// <summary>
    /// Merges the remote list into the downloaded record. Entries are indexed by the first position
    /// of each name; a changed hash replaces that entry and a new name is appended. Example: record
    /// [a:h1, b:h2] and remote [a:h3, c:h4] become [a:h3, b:h2, c:h4]. The result goes to
    /// assetDownloadedVersions.json in the resource path, and a write failure sets Fail without
    /// changing state.
    /// </summary>
    protected void SaveDownloadedFileList()
    {
        if (m_FileListRemote == null)
        {
            return;
        }
        if (m_FileListDownloaded == null)
        {
            m_FileListDownloaded = new AssetVersionList();
        }
        Dictionary<string, int> dictList = new Dictionary<string, int>();
        for (int i = 0; i < m_FileListDownloaded.items.Count; i++)
        {
            AssetVersionItem item = m_FileListDownloaded.items[i];
            if (!dictList.ContainsKey(item.name))
            {
                dictList.Add(item.name, i);
            }
        }
        for (int i = 0; i < m_FileListRemote.items.Count; i++)
        {
            AssetVersionItem item = m_FileListRemote.items[i];
            if (dictList.ContainsKey(item.name))
            {
                int index = dictList[item.name];
                AssetVersionItem existItem = m_FileListDownloaded.items[index];
                if (existItem.hash != item.hash)
                {
                    m_FileListDownloaded.items[index] = item;
                }
            }
            else
            {
                m_FileListDownloaded.items.Add(item);
            }
        }

        try
        {
            string json = JsonUtility.ToJson(m_FileListDownloaded);
            FileHelper.Instance.WriteFile("assetDownloadedVersions.json", json, m_ResourcePath);
        }
        catch (Exception e)
        {
            m_Message = e.ToString();
            m_Error = Fail;
        }
    }

    /// <summary>
    /// A stop request counts as done at once, before Update has forwarded it to the download.
    /// </summary>
    public override bool IsDone() {
        return m_ShouldStop || m_State == State.Done;
    }

    public bool IsUpgrade() {
        return !m_ShouldStop && m_State == State.Upgrade;
    }

    public bool IsUnzip() {
        return !m_ShouldStop && m_State == State.Unzip;
    }

    public void RequestStop()
    {
        m_ShouldStop = true;
    }

    /// <summary>
    /// Paths are joined by plain concatenation, so fromPath and toPath must be empty or end with a
    /// separator. The source is copied over any existing target and then deleted, and a missing
    /// source is skipped without error.
    /// </summary>
    protected void MoveFile(string fileName, string fromPath, string toPath)
    {
        string toFile = toPath + fileName;
        PathUtil.CheckDirectory(toFile);

        string fromFile = fromPath + fileName;
        if (File.Exists(fromFile))
        {
            File.Copy(fromFile, toFile, true);
            File.Delete(fromFile);
        }
    }

    /// <summary>
    /// Moves files recursively using Path.Combine. A missing source directory is a no-op, target
    /// files are overwritten, and the emptied source directories are left in place.
    /// </summary>
    public void MoveDirectory(string dir, string fromPath, string toPath)
    {
        string fromDir = Path.Combine(fromPath, dir);
        string toDir = Path.Combine(toPath, dir);

        if (!Directory.Exists(fromDir))
        {
            return;
        }
        //如果目标路径不存在则创建
        if (!Directory.Exists(toDir))
        {
            Directory.CreateDirectory(toDir);
        }

        DirectoryInfo dirInfo = new DirectoryInfo(fromDir);
        FileInfo[] files = dirInfo.GetFiles();

        foreach (FileInfo file in files)
        {
            file.CopyTo(Path.Combine(toDir, file.Name), true);
            file.Delete();
        }

        foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
        {
            MoveDirectory(subDir.Name, fromDir, toDir);
        }
    }

    /// <summary>
    /// 检测网络状态
    /// </summary>
    /// <returns></returns>
    protected bool CheckNetwork()
    {
        // Only carrier data and local area reachability count; NotReachable makes Start end the
        // run with NetworkUnreachable.
        return Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork
            || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
    }
}

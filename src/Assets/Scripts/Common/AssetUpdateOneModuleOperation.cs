/*
 * Updates one module in stages that Update advances each time it is polled. Start loads the app
 * version file from its default location, the temporary path and the remote URL. CompareAppVersion
 * stops unless the remote text is newer; otherwise it stores the remote text in the temporary
 * path, and LoadAssetsFile loads the local and remote asset version lists plus the
 * assetDownloadedVersions.json record. CompareAssetVersion parses them, and ExtractDiff picks
 * changed files, queues archives for unzipping and starts a multi-file download. Update then walks
 * Upgrade, AfterUpgrade, Unzip and AfterUnzip, where files move into the resource path, the
 * version files follow and the record is rewritten; progress is reported through onChange after
 * each poll.
 */
using UnityEngine;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Generic;
using Zenlarel;

public class AssetUpdateOneModuleOperation : AssetLoadOperation
{
    /// <summary>
    /// Only compared by equality in this class; the normal order is Init, LoadAppVersion,
    /// CompareAppVersion, LoadAssetVersion, CompareAssetVersion, Upgrade, AfterUpgrade, Unzip,
    /// AfterUnzip, Done, with Unzip skipped when no archives are queued and any error jumping
    /// straight to Done.
    /// </summary>
    public enum State
    {
        Init = 0,
        LoadAppVersion = 1 << 0,
        CompareAppVersion = 1 << 1,
        LoadAssetVersion = 1 << 2,
        CompareAssetVersion = 1 << 3,
        Upgrade = 1 << 4,
        AfterUpgrade = 1 << 5,
        Unzip = 1 << 6,
        AfterUnzip = 1 << 7,
        Done = 1 << 8,
    }
    /// <summary>
    /// Values stored in m_Error; a run that reaches Done with m_Error still unset ended without
    /// failure, whether or not anything was updated.
    /// </summary>
    public const string NotFound = "NotFound";
    public const string Stop = "Stop";
    public const string Fail = "Fail";
    public const string Invalid = "Invalid";
    public const string NetworkUnreachable = "NetworkUnreachable";
    public const string PingFail = "PingFail";
    public delegate void OnChange(float progress);
    /// <summary>
    /// MoveFile and ExtractDiff join these paths to file names by plain concatenation, so a
    /// non-empty path needs its trailing separator; MoveDirectory uses Path.Combine instead.
    /// </summary>
    protected string m_TemporaryPath;
    protected string m_InstallPath;
    protected string m_ResourcePath;

    protected string m_AppVersionFileName;
    protected string m_AssetVersionFileName;   // x.asset.version & x.app.version 都会用到
    protected string m_DownloadUrl;

    protected State m_State;
    protected string m_Error;
    protected string m_Message;
    protected float m_Progress;
    /// <summary>
    /// Share of the progress range given to unzipping; download progress fills 0 to 1 minus this
    /// value and unzip progress fills the rest.
    /// </summary>
    protected float m_ProgressRatioForUnzip;

    /// <summary>
    /// Set by RequestStop; checked first in Update and in IsDone.
    /// </summary>
    protected bool m_ShouldStop;

    private AssetLoadFileOperation m_LoadLocalAppVersionOp;
    private AssetLoadFileOperation m_LoadLuaVersionOp;
    private AssetLoadFileOperation m_LoadLocalModuleVersionOp;    // main-v1.2.3.asset.version
    private AssetLoadRemoteFileOperation m_LoadRemoteAppVersionOp;
    private AssetLoadRemoteFileOperation m_LoadRemoteLuaAppVersionOp;
    private AssetLoadFileOperation m_LoadTemporaryAppVersionOp;
    /// <summary>
    /// Asset version loads started by LoadAssetsFile; the last one reads
    /// assetDownloadedVersions.json.
    /// </summary>
    protected AssetLoadFileOperation m_LoadLocalAssetVersionOp;
    protected AssetLoadRemoteFileOperation m_LoadRemoteAssetVersionOp;
    protected AssetLoadFileOperation m_LoadLocalDownloadedAssetVersionOp;

    protected Zenlarel.AssetMultiHttpDownloadOperation m_UpgradeOp;
    protected FileListUnzipOperation m_FileListUnzipOp;

    /// <summary>
    /// Set when a temporary app version file from an earlier run names a different remote version;
    /// passed on to MultiDownloadFile.
    /// </summary>
    protected bool m_IsOverwrite;

    /// <summary>
    /// Record of every file version fetched so far, merged with the remote list and rewritten by
    /// SaveDownloadedFileList.
    /// </summary>
    protected AssetVersionList m_FileListDownloaded;
    protected AssetVersionList m_FileListRemote;
    protected List<AssetVersionItem> m_FileListToDownload = new List<AssetVersionItem>();
    protected Dictionary<string, AssetVersionItem> m_FileListToDownloadDic = new Dictionary<string, AssetVersionItem>();
    /// <summary>
    /// Archives to unpack after the download, filled in ExtractDiff.
    /// </summary>
    protected List<FileListUnzipOperation.FileItem> m_FileListToUnzip = new List<FileListUnzipOperation.FileItem>();

    /// <summary>
    /// Called with the current Progress at the end of each Update call that was not stopped.
    /// </summary>
    public OnChange onChange;
    /// <summary>
    /// Only stores settings; nothing is loaded until Start, and before Start Update matches no
    /// state and keeps returning true.
    /// </summary>
    public AssetUpdateOneModuleOperation(string appVersionFileName, string assetVersionFileName, string url, string temporaryPath = "", string installPath = "", string resourcePath = "")
    {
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

    public string Error
    {
        get { return m_Error; }
    }

    public string Message
    {
        get { return m_Message; }
    }

    public float Progress
    {
        get { return m_Progress; }
    }


    /// <summary>
    /// With no reachable network the run ends at once with NetworkUnreachable; otherwise three app
    /// version loads start together and Update waits for all of them.
    /// </summary>
    public void Start()
    {
        if (!CheckNetwork())
        {
            m_Error = NetworkUnreachable;

            m_State = State.Done;
            return;
        }
        NetworkManager.Instance.TestConnection();
        m_State = State.LoadAppVersion;

        m_LoadLocalAppVersionOp = FileHelper.Instance.LoadFile(m_AppVersionFileName);
        m_LoadTemporaryAppVersionOp = FileHelper.Instance.LoadFile(m_AppVersionFileName, m_TemporaryPath);
        m_LoadRemoteAppVersionOp = FileHelper.Instance.LoadRemoteFile(m_DownloadUrl + m_AppVersionFileName,5);
    }

    public override bool Update()
    {
        if (m_ShouldStop)
        {
            if (m_UpgradeOp != null)
                m_UpgradeOp.RequestStop();

            m_Error = Stop;

            return false;
        }

        if (m_State == State.LoadAppVersion)
        {
            // A remote failure ends the run even while the local loads are pending; errors of the
            // other two loads are not checked here.
            if (!string.IsNullOrEmpty(m_LoadRemoteAppVersionOp.Error))
            {
                m_Error = NotFound;
                m_Message = "fail to load remote app version for " + m_LoadRemoteAppVersionOp.Error;

                m_State = State.Done;
            }
            else if (m_LoadRemoteAppVersionOp.IsDone() && m_LoadLocalAppVersionOp.IsDone() &&  m_LoadTemporaryAppVersionOp.IsDone())
            {
                m_State = State.CompareAppVersion;

                CompareAppVersion();
            }
        }
        else if (m_State == State.LoadAssetVersion)
        {
            if (!string.IsNullOrEmpty(m_LoadRemoteAssetVersionOp.Error))
            {
                m_Error = NotFound;
                m_Message = "fail to load remote asset version for " + m_LoadRemoteAssetVersionOp.Error;

                m_State = State.Done;
            }
            else if (m_LoadRemoteAssetVersionOp.IsDone() && m_LoadLocalAssetVersionOp.IsDone() && m_LoadLocalDownloadedAssetVersionOp.IsDone())
            {
                m_State = State.CompareAssetVersion;

                CompareAssetVersion();
            }
        }
        else if (m_State == State.Upgrade)       // m_State = State.Upgrade
        {

            // Mathf.Epsilon keeps a zero total size from dividing by zero. Example: 30 of 120
            // bytes is 0.25, and with m_ProgressRatioForUnzip at 0.2 progress is 0.25 × 0.8 = 0.2.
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
        else if (m_State == State.AfterUpgrade)  // m_State = State.AfterUpgrade
        {
            // Reached after the download, or straight from ExtractDiff when nothing needed
            // downloading; with no archives queued the unzip stage is skipped.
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
        else if (m_State == State.Unzip)   // m_State = State.Unzip
        {
            // Unzip progress runs from 1 − ratio up to 1; with a ratio of 0.2 and half the bytes
            // unpacked, progress is 0.8 + 0.1 = 0.9.
            float ratioOfUnzip = m_FileListUnzipOp.UnzipedSize * 1f / Mathf.Max(m_FileListUnzipOp.TotalFileSize, Mathf.Epsilon);
            m_Progress = (1 - m_ProgressRatioForUnzip) + m_ProgressRatioForUnzip * ratioOfUnzip;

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
        else if (m_State == State.AfterUnzip)          // m_State = State.AfterUnzip
        {
            // Any exception during the moves ends the run with Fail and the full exception text in
            // Message.
            try
            {
                // 挪动临时目录的文件到 Documents 目录
                for (int i = 0; i < m_FileListToDownload.Count; ++i)
                {
                    AssetVersionItem ai = m_FileListToDownload[i];
                    if (ai.name.EndsWith(".zip"))
                    {
                        MoveDirectory(ai.name.Replace(".zip", string.Empty), m_InstallPath, m_ResourcePath);
                        string path = System.IO.Path.Combine(m_InstallPath, ai.name);
                        if (System.IO.File.Exists(path))
                        {
                            Debug.Log("VIDEO 过滤");
                        }
                    }
                    else
                        MoveFile(ai.name, m_InstallPath, m_ResourcePath);
                }

                // The version files and the downloaded record come after all content files, so if
                // a move throws they are not updated.
                MoveFile(m_AssetVersionFileName, m_TemporaryPath, m_ResourcePath);
                MoveFile(m_AppVersionFileName, m_TemporaryPath, m_ResourcePath);
                SaveDownloadedFileList();
            }
            catch (System.Exception e)
            {
                Debug.Log("error" + e.ToString());
                m_Message = e.ToString();
                m_Error = Fail;
            }
            m_State = State.Done;
        }
        if(onChange != null){
            onChange(Progress);
        }
        return m_State != State.Done;
    }

    /// <summary>
    /// Compares the whole text of the two app version files; a local load error counts as an empty
    /// version. A local version not lower than the remote one ends the run with only a Message and
    /// no Error set.
    /// </summary>
    private void CompareAppVersion()
    {
        string remoteAppVersion = m_LoadRemoteAppVersionOp.RequestTxt;
        string localAppVersion = string.Empty;
        if (string.IsNullOrEmpty(m_LoadLocalAppVersionOp.Error))
        {
            localAppVersion = m_LoadLocalAppVersionOp.WWW.text;
        }
        if (MiscUtil.CompareVersion(localAppVersion, remoteAppVersion) >= 0)
        {
            Debug.Log("版本一致");
            m_Message = "The local module version is not lower than the version of remote module";

            m_State = State.Done;
        }
        else
        {
            Debug.Log("需要更新"+m_AssetVersionFileName);
            WieteVersionFile(remoteAppVersion);
            // WieteVersionFile sets Done if it cannot write, and in that case the asset lists are
            // not loaded.
            if (m_State != State.Done)
                LoadAssetsFile();
        }
    }
    /// <summary>
    /// Starts the second round of loads; Update waits in LoadAssetVersion until all three finish or
    /// the remote one fails.
    /// </summary>
    private void LoadAssetsFile()
    {
        m_State = State.LoadAssetVersion;
        m_LoadLocalAssetVersionOp = FileHelper.Instance.LoadFile(m_AssetVersionFileName);
        m_LoadRemoteAssetVersionOp = FileHelper.Instance.LoadRemoteFile(m_DownloadUrl + m_AssetVersionFileName,6);
        m_LoadLocalDownloadedAssetVersionOp = FileHelper.Instance.LoadFile("assetDownloadedVersions.json");
    }
    /// <summary>
    /// Example: a temporary text of "1.2" with a remote text of "1.3" sets m_IsOverwrite, while an
    /// empty temporary text never does. The remote text is then written to the temporary path and
    /// moved to the resource path only in AfterUnzip.
    /// </summary>
    private void WieteVersionFile(string remoteAppVersion)
    {
        string temporaryAppVersion = m_LoadTemporaryAppVersionOp.WWW.text;
        if (!string.IsNullOrEmpty(temporaryAppVersion) && remoteAppVersion != temporaryAppVersion)
        {
            m_IsOverwrite = true;
        }
        try
        {
            FileHelper.Instance.WriteFile(m_AppVersionFileName, m_LoadRemoteAppVersionOp.RequestTxt, m_TemporaryPath);
        }
        catch (System.Exception e)
        {
            m_Message = e.ToString();
            m_Error = Fail;

            m_State = State.Done;
            Debug.Log("写入版本"+e.ToString());
        }
    }
    /// <summary>
    /// Unlike CompareAppVersion, this compares no version strings and goes on to ExtractDiff once
    /// the remote list parses. A remote list that fails to parse or has no version ends the run as
    /// Invalid, while an unparsable local list or record is treated as absent.
    /// </summary>
    protected void CompareAssetVersion()
    {
        AssetVersionList lsLocal = null;
        try
        {
            m_FileListRemote = JsonUtility.FromJson<AssetVersionList>(m_LoadRemoteAssetVersionOp.RequestTxt);
        }
        catch (System.ArgumentException e)
        {
            Debug.Log(e.ToString());
            m_FileListRemote = null;
        }

        if (m_FileListRemote == null || m_FileListRemote.version == null)
        {
            m_Error = Invalid;
            m_Message = "Invalid format of remote asset version";

            m_State = State.Done;

            return;
        }

        try
        {
            lsLocal = JsonUtility.FromJson<AssetVersionList>(m_LoadLocalAssetVersionOp.WWW.text);
        }
        catch (System.ArgumentException e)
        {
            Debug.Log(e.ToString());
            lsLocal = null;
        }

        try
        {
            m_FileListDownloaded = JsonUtility.FromJson<AssetVersionList>(m_LoadLocalDownloadedAssetVersionOp.WWW.text);
        }
        catch (System.ArgumentException e)
        {
            Debug.Log(e.ToString());
            m_FileListDownloaded = null;
        }

        ExtractDiff(lsLocal, m_FileListRemote, m_FileListDownloaded);
    }

    /// <summary>
    /// Builds a baseline keyed by file name from the local list, then from the downloaded record;
    /// for a duplicate name the first entry wins, so local entries shadow recorded ones.
    /// </summary>
    protected void ExtractDiff(AssetVersionList lsLocal, AssetVersionList lsRemote, AssetVersionList lsDownloaded)
    {
        Dictionary<string, AssetVersionItem> dicLocal = new Dictionary<string, AssetVersionItem>();

        if (lsLocal != null)
        {
            for (int i = 0; i < lsLocal.items.Count; ++i)
            {
                AssetVersionItem lai = lsLocal.items[i];
                if (!dicLocal.ContainsKey(lai.name))
                    dicLocal.Add(lai.name, lai);
            }
        }
        if (lsDownloaded != null)
        {
            for (int i = 0; i < lsDownloaded.items.Count; ++i)
            {
                AssetVersionItem lai = lsDownloaded.items[i];
                if (!dicLocal.ContainsKey(lai.name))
                    dicLocal.Add(lai.name, lai);
            }
        }

        // Every remote name is checked before any list is changed, so one bad name aborts without
        // touching m_FileListToDownload.
        for (int i = 0; i < lsRemote.items.Count; ++i)
        {
            if (!IsRelativeFileName(lsRemote.items[i].name))
            {
                m_Error = Invalid;
                m_Message = "Invalid file name in remote asset version";

                m_State = State.Done;

                return;
            }
        }

        m_FileListToDownload.Clear();

        for (int i = 0; i < lsRemote.items.Count; ++i)
        {
            AssetVersionItem rai = lsRemote.items[i];

            // A file is needed when its name is not in the baseline or its hash differs, e.g. a
            // remote "a.bundle" with hash X against a baseline hash Y.
            bool isNeed = false;
            if (!dicLocal.ContainsKey(rai.name))
            {
                isNeed = true;
            }
            else
            {
                if (dicLocal[rai.name].hash != rai.hash)
                {
                    isNeed = true;
                }
            }

            if (isNeed)
            {
                m_FileListToDownload.Add(rai);

                // Archives are also queued for unzipping into the install path under the name
                // without ".zip".
                if (rai.name.EndsWith(".zip"))
                {
                    m_FileListToUnzip.Add(new FileListUnzipOperation.FileItem()
                    {
                        fileName = m_InstallPath + rai.name,
                        fileSize = rai.size,
                        unzipedFolder = m_InstallPath + rai.name.Replace(".zip", string.Empty),
                        password = string.Empty
                    });
                }
            }
        }

        if (m_FileListToDownload.Count > 0)
        {
            // Example: 2 archives among 10 remote entries give 2 × 0.5 / 10 = 0.1; the divisor
            // counts all remote entries, not only those being downloaded.
            m_ProgressRatioForUnzip = m_FileListToUnzip.Count <= 0 ? 0 : m_FileListToUnzip.Count * 0.5f / lsRemote.items.Count;

            // write temporary asset version
            try {
                // The remote asset version text is kept in the temporary path during the download
                // and moved to the resource path in AfterUnzip; a failed write ends the run before
                // any download starts.
                FileHelper.Instance.WriteFile(m_AssetVersionFileName, m_LoadRemoteAssetVersionOp.RequestTxt, m_TemporaryPath);
            }
            catch (System.Exception e) {
                m_Message = e.ToString();
                m_Error = Fail;

                m_State = State.Done;

                return;
            }

            List<Zenlarel.AssetMultiHttpDownloadOperation.FileItem> downloadLs = new List<Zenlarel.AssetMultiHttpDownloadOperation.FileItem>();
            foreach (AssetVersionItem vi in m_FileListToDownload)
            {
                downloadLs.Add(new Zenlarel.AssetMultiHttpDownloadOperation.FileItem()
                {
                    fileName = vi.name,
                    fileSize = vi.size,
                    asyn = vi.asyn
                });
            }
            Debug.Log("下载文件数量："+ downloadLs.Count);
            // begin to download temporary assetbundles
            m_State = State.Upgrade;

            // Starts the download from m_DownloadUrl, passing the temporary and install paths and
            // m_IsOverwrite.
            m_UpgradeOp = FileHelper.Instance.MultiDownloadFile(downloadLs.ToArray(), m_TemporaryPath, m_InstallPath, m_DownloadUrl, m_IsOverwrite, 5000);
        }
        else
        {
            // With nothing to download the run still passes through AfterUpgrade, which with no
            // archives queued goes on to AfterUnzip to move the version files and rewrite the
            // record.
            m_State = State.AfterUpgrade;
        }
    }

    /// <summary>
    /// Accepts only non-empty, non-rooted names that are free of invalid path characters and of any
    /// ".." segment under either separator; "dir/a.bundle" passes and "dir/../a.bundle" does not.
    /// </summary>
    private static bool IsRelativeFileName(string name)
    {
        if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || Path.IsPathRooted(name))
            return false;

        string[] parts = name.Split('/', '\\');
        for (int i = 0; i < parts.Length; ++i)
        {
            if (parts[i] == "..")
                return false;
        }
        return true;
    }

    /// <summary>
    /// Merges the remote list into the downloaded record: an entry whose hash changed is replaced
    /// at the index of its first occurrence, a new name is appended, and names absent from the
    /// remote list stay. A write failure sets Fail but leaves the state unchanged.
    /// </summary>
    protected void SaveDownloadedFileList()
    {
        if (m_FileListRemote == null)
        {
            return;
        }

        // save downloaded file version list
        if (m_FileListDownloaded == null)
        {
            m_FileListDownloaded = new AssetVersionList();
        }

        Dictionary<string, int> dicFileList = new Dictionary<string, int>();
                for (int i = 0; i < m_FileListDownloaded.items.Count; ++i)
        {
            AssetVersionItem vi = m_FileListDownloaded.items[i];
            if (!dicFileList.ContainsKey(vi.name))
                dicFileList.Add(vi.name, i);
        }

        for (int i = 0; i < m_FileListRemote.items.Count; ++i)
        {
            AssetVersionItem vi = m_FileListRemote.items[i];
            if (dicFileList.ContainsKey(vi.name))
            {
                int idx = dicFileList[vi.name];
                AssetVersionItem existVi = m_FileListDownloaded.items[idx];
                if (existVi.hash != vi.hash)
                {
                    m_FileListDownloaded.items[idx] = vi;
                }
            }
            else
            {
                m_FileListDownloaded.items.Add(vi);
            }
        }

        try
        {
            string text = JsonUtility.ToJson(m_FileListDownloaded);
            FileHelper.Instance.WriteFile("assetDownloadedVersions.json", text, m_ResourcePath);
        }
        catch (System.Exception e)
        {
            m_Message = e.ToString();
            m_Error = Fail;
        }
    }

    /// <summary>
    /// True as soon as a stop is requested, even before Update has run again.
    /// </summary>
    public override bool IsDone()
    {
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

    /// <summary>
    /// Only sets the flag; the running download is asked to stop on the next Update.
    /// </summary>
    public void RequestStop()
    {
        m_ShouldStop = true;
    }

    // 将压缩包中的文件移动到相应位置
    protected void MoveFile(string fileName, string fromPath, string toPath)
    {
        // Copies with overwrite, then deletes the source; a missing source file is skipped without
        // error.
        string savePath = toPath + fileName;
        PathUtil.CheckDirectory(savePath);

        string tempPath = fromPath + fileName;
        if (File.Exists(tempPath))
        {
            File.Copy(tempPath, savePath, true);
            File.Delete(tempPath);
        }
    }

    /// <summary>
    /// Moves files recursively, one level at a time; a missing source directory is skipped, and the
    /// emptied source directories are left in place.
    /// </summary>
    public void MoveDirectory(string dir, string fromPath, string toPath)
    {
        string fromDir = Path.Combine(fromPath, dir);
        string toDir = Path.Combine(toPath, dir);

        if (!Directory.Exists(fromDir)) return;

        if (!Directory.Exists(toDir)) {
            Directory.CreateDirectory(toDir);
        }

        DirectoryInfo di = new DirectoryInfo(fromDir);
        FileInfo[] files = di.GetFiles();
        foreach (FileInfo fi in files)
        {
            fi.CopyTo(Path.Combine(toDir, fi.Name), true);
            fi.Delete();
        }
        foreach (DirectoryInfo sub in di.GetDirectories())
        {
            MoveDirectory(sub.Name, fromDir, toDir);
        }
    }

    protected bool CheckNetwork()
    {
        // True for local-area or carrier reachability, false when the network is not reachable.
        return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork
                || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork;
    }
}

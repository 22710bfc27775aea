/*
 * Brings one resource folder up to date with a remote manifest, as a state machine advanced by
 * Update after Start. Start checks reachability, then either fetches the remote version file along
 * with the local one or goes straight to the manifest; a local version not lower than the remote
 * one ends the run with only a message. Manifest items are compared with the SQLite download
 * records and the files on disk, only new, missing or changed ones are downloaded, and zips are
 * unpacked. Files and manifests are then moved into the resource path and the downloaded items
 * recorded. Any failure sets Error and jumps to Done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

namespace Zenlarel
{
    // 资源更新操作
    // 包含三个部分：
    // 版本比较：读取PersistentData和远端的 manifest_version.json，比较里面的版本，如果本地不低于远端则放弃操作
    // 资源清单获取：远程下载 manifest.json
    // 资源下载更新：根据 manifest.json 对比PersistentData下面资源，判断需要对PersistentData做的操作
    public class AssetUpdateOperation : AssetLoadOperation
    {
        /// <summary>
        /// Update acts in LoadManifestVersion, LoadManifest, Upgrade, AfterUpgrade, Unzip and
        /// AfterUnzip. Init lasts until Start, and each Compare state is always left within the
        /// same call that enters it.
        /// </summary>
        public enum State
        {
            Init,                           // 初始化
            LoadManifestVersion,            // 下载manifest_version.json
            CompareManifestVersion,         // 对比manifest_version.json
            LoadManifest,                   // 下载manifest.json
            CompareManifest,                // 对比manifest.json
            Upgrade,                        // 更新资源文件
            AfterUpgrade,                   // 更新资源后处理
            Unzip,                          // 解压压缩包
            AfterUnzip,                     // 解压压缩包后处理
            Done,                           // 完成
        }

        public delegate void OnChange(float progress);

        public OnChange onChange;

        protected string m_Error;
        protected string m_Message;
        protected float m_Progress;     // 进度

        protected string m_TemporaryPath;       // 临时文件夹
        protected string m_InstallPath;         // 下载的内置资源文件夹
        protected string m_ResourcePath;        // 解压缩资源文件文件夹

        protected string m_ManifestVersionFileName;     // manifest_version文件名
        protected string m_ManifestFileName;            // manifest文件名
        protected string m_DownloadUrl;                 // 下载根地址

        /// <summary>
        /// Filled by ExtractDiff. It later drives the download, the moves in AfterUnzip and the
        /// database records.
        /// </summary>
        protected List<AssetFileItem> m_FileListToDownload = new List<AssetFileItem>();     // 需要下载的列表
        /// <summary>
        /// Holds only the zip items from the download list. Each is unpacked from its name-hash
        /// file into a folder named without .zip under the install path.
        /// </summary>
        protected List<FileListUnzipOperation.FileItem> m_FileListToUnzip = new List<FileListUnzipOperation.FileItem>();    // 需要解压的列表
        protected State m_State;

        /// <summary>
        /// Share of the 0 to 1 progress range left for unzipping. ExtractDiff sets it, and it is 1
        /// when nothing needs downloading.
        /// </summary>
        protected float m_ProgressRatioForUnzip;

        protected bool m_ShouldStop;
        protected bool m_IgnoreCompareManifestVersion;
        protected bool m_KeepAlive;
        protected bool m_EnablePing;
        /// <summary>
        /// Limit on the remote manifest op's ReloadNum while KeepAlive retries it; only the
        /// manifest retry checks it.
        /// </summary>
        protected int MAX_Reload = 5;//最大重新下载次数

        /// <summary>
        /// Handed to the multi-file download as its LowSpeedThreshold when Upgrade starts, so a
        /// later change does not reach a running download.
        /// </summary>
        private float m_LowSpeedThreshold = 2 * 1024;

        /// <summary>
        /// Created only in Start when EnablePing is on and KeepAlive is off; a ping error then ends
        /// the run in Update.
        /// </summary>
        private PingOperation m_PingOp;
        private AssetLoadFileOperation m_LoadLocalManifestVersionOp;
        private AssetHttpDownloadOperation m_LoadRemoteManifestVersionOp;
        protected AssetHttpDownloadOperation m_LoadRemoteManifestOp;
        protected AssetMultiFileDownloadOperation m_UpgradeOp;
        protected FileListUnzipOperation m_FileListUnzipOp;

        /// <summary>
        /// Paths and URLs are later joined by plain concatenation, so the url and directory
        /// arguments need their trailing separators, e.g. a url ending in '/' followed by
        /// "manifest/a.json".
        /// </summary>
        public AssetUpdateOperation(string manifestVersionFileName, string manifestFileName, string url,
            string temporaryPath = "", string installPath = "", string resourcePath = "")
        {
            m_TemporaryPath = temporaryPath;
            m_InstallPath = installPath;
            m_ResourcePath = resourcePath;
            m_ManifestVersionFileName = manifestVersionFileName;
            m_ManifestFileName = manifestFileName;
            m_DownloadUrl = url;
            m_ProgressRatioForUnzip = 0f;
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

        // 不需要比较版本
        public bool IgnoreCompareManifestVersion
        {
            // Has to be set before Start. AfterUnzip also reads it to decide whether a version
            // file is moved, since none is written when the compare is skipped.
            set { m_IgnoreCompareManifestVersion = value; }
        }

        // 保障机制，即使失败也会循环
        public bool KeepAlive
        {
            get { return m_KeepAlive; }
            // Turns failed manifest downloads into retries, disables the ping check, and is passed
            // to the multi-file download.
            set { m_KeepAlive = value; }
        }

        // 使用Ping检查连通性
        public bool EnablePing
        {
            get { return m_EnablePing; }
            // Read only in Start, and ignored when KeepAlive is on.
            set { m_EnablePing = value; }
        }

        public float LowSpeedThreshold
        {
            get { return m_LowSpeedThreshold; }
            set { m_LowSpeedThreshold = value; }
        }

        public float LowSpeedDuration
        {
            // Taken from whichever download is active in the current state; it is 0 in every other
            // state.
            get
            {
                if (m_State == AssetUpdateOperation.State.LoadManifestVersion)
                {
                    return m_LoadRemoteManifestVersionOp.LowSpeedDuration;
                }

                if (m_State == AssetUpdateOperation.State.LoadManifest)
                {
                    return m_LoadRemoteManifestOp.LowSpeedDuration;
                }

                if (m_State == AssetUpdateOperation.State.Upgrade)
                {
                    return m_UpgradeOp.LowSpeedDuration;
                }

                return 0f;
            }
        }

        public float DownloadSpeed
        {
            // Uses the same state switch as LowSpeedDuration, so speed reads 0 while comparing,
            // unzipping or moving files.
            get
            {
                if (m_State == State.LoadManifestVersion)
                {
                    return m_LoadRemoteManifestVersionOp.DownloadSpeed;
                }

                if (m_State == State.LoadManifest)
                {
                    return m_LoadRemoteManifestOp.DownloadSpeed;
                }

                if (m_State == State.Upgrade)
                {
                    return m_UpgradeOp.DownloadSpeed;
                }
                return 0f;
            }
        }

        // 开始更新流程
        public void Start()
        {
            // Has to be called once before Update. Without it the state stays Init, and Update
            // only fires onChange and returns true.
            m_Progress = 0f;
            // 检查网络
            if (!NetworkManager.Instance.IsNetworkReachable())
            {
                // With no reachability the run ends as Done with an error before any download is
                // created.
                m_Error = "NetworkError";
                m_State = State.Done;
                return;
            }

            // ping
            if (m_EnablePing && !m_KeepAlive)
            {
                // The ping runs beside the normal flow. Update only checks its Error and does not
                // wait for it.
                m_PingOp = ResourceDownloader.Instance.Ping(null, 2f);
            }

            if (m_IgnoreCompareManifestVersion)
            {
                // 直接进入下载manifest流程
                LoadManifest();
            }
            else
            {
                // 下载manifest_version流程
                LoadManifestVersion();
            }
        }

        public override bool Update()
        {
            if (m_ShouldStop)
            {
                RequestStopInternal();
                // A stop request reaches the active downloads here, on the next Update; IsDone is
                // already true from the flag.
                m_Error = "stop";
                return false;
            }

            if (!m_KeepAlive && m_PingOp != null && !string.IsNullOrEmpty(m_PingOp.Error))
            {
                // RequestStop is set as well, so IsDone is true through the flag as well as
                // through the Done state.
                RequestStop();
                m_Error = "ping fail";
                m_State = State.Done;
                return false;
            }

            if (m_State == State.LoadManifestVersion)
            {
                m_LoadRemoteManifestVersionOp.Update();
                if (!string.IsNullOrEmpty(m_LoadRemoteManifestVersionOp.Error))
                {
                    // 如果保障机制，出错后立刻再重发一次
                    if (m_KeepAlive)
                    {
                        // While KeepAlive is on, a failed version download is restarted right
                        // away, with no limit.
                        m_LoadRemoteManifestVersionOp.Start(false);
                    }
                    else
                    {
                        m_Error = "fail to load remote manifest version - " + m_LoadRemoteManifestVersionOp.Error;
                        m_State = State.Done;
                    }
                }
                else if (m_LoadRemoteManifestVersionOp.IsDone() && m_LoadLocalManifestVersionOp.IsDone())
                {
                    // Comparison waits for both the remote and the local read. A failed local read
                    // is not an error here.
                    m_State = State.CompareManifestVersion;
                    
                    CompareManifestVersion();
                }
            }
            else if (m_State == State.LoadManifest)
            {
                m_LoadRemoteManifestOp.Update();
                if (!string.IsNullOrEmpty(m_LoadRemoteManifestOp.Error))
                {
                    // 如果保障机制，出错后立刻再重发一次
                    if(m_KeepAlive) {
                        Debug.Log("下载失败继续下载");
                        // Once the remote op's ReloadNum exceeds MAX_Reload, e.g. 6 against 5, the
                        // retries end with a user-facing error.
                        if (m_LoadRemoteManifestOp.ReloadNum > MAX_Reload)
                        {
                            m_Error = "网络延迟较高,退出应用检查网络后再次进入。";
                            m_State = State.Done;
                        }
                        else
                            m_LoadRemoteManifestOp.Start(true);
                    }
                    else
                    {
                        m_Error = "fail to load remote manifest - " + m_LoadRemoteManifestOp.Error;
                        m_State = State.Done;
                    }
                }
                else if (m_LoadRemoteManifestOp.IsDone())
                {
                    m_State = State.CompareManifest;
                    CompareManifest();
                }
            }
            else if (m_State == State.Upgrade)
            {
                // Download share of progress; the Epsilon floor keeps a zero total size from
                // dividing by zero. Example: half the bytes loaded with an unzip ratio of 0.25
                // gives 0.5 * 0.75 = 0.375.
                var progress = m_UpgradeOp.DownloadSize * 1f / Mathf.Max(m_UpgradeOp.TotalFileSize, Mathf.Epsilon);
                m_Progress = progress * (1f - m_ProgressRatioForUnzip);

                if (!string.IsNullOrEmpty(m_UpgradeOp.Error))
                {
                    m_Error = m_UpgradeOp.Error;
                    m_State = State.Done;
                }
                else if (m_UpgradeOp.IsDone())
                {
                    // AfterUpgrade lasts one Update: on that call it either starts unzipping or
                    // skips to AfterUnzip.
                    m_State = State.AfterUpgrade;
                }
            }
            else if (m_State == State.AfterUpgrade)
            {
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
                var progress = m_FileListUnzipOp.UnzipedSize * 1f / Mathf.Max(m_FileListUnzipOp.TotalFileSize, Mathf.Epsilon);
                // Unzip maps onto the range ending at 0.97. With a ratio of 0.25, progress runs
                // from 0.72 at the start to 0.97 when everything is unpacked.
                m_Progress = (1 - 0.03f) - m_ProgressRatioForUnzip + m_ProgressRatioForUnzip * progress;
                Debug.Log("[AssetUpdateOperation] unzip: progress = " + m_Progress);

                if (!string.IsNullOrEmpty(m_FileListUnzipOp.Error))
                {
                    m_Error = m_FileListUnzipOp.Error;
                    m_State = State.Done;
                }
                else if (m_FileListUnzipOp.IsDone())
                {
                    m_State = State.AfterUnzip;
                }
            }
            else if (m_State == State.AfterUnzip)
            {
                // An exception while moving stops the remaining moves, leaves its text in Error
                // and keeps the database unchanged; the state still goes to Done.
                try
                {
                    // 移动下载来的文件
                    for (int i = 0; i < m_FileListToDownload.Count; ++i)
                    {
                        AssetFileItem item = m_FileListToDownload[i];
                        if (item.name.EndsWith(".zip"))
                        {
                            // 移动压缩包解压后的文件夹
                            var bundlefolder = item.name.Replace(".zip", string.Empty);
                            // A zip's extracted folder is moved whole from the install path to the
                            // resource path.
                            PathUtil.MoveDirectory(m_InstallPath + bundlefolder, m_ResourcePath + bundlefolder);

                            // 删除压缩文件
                            var zipFile = Path.Combine(m_InstallPath, item.name + "-" + item.hash);
                            if (File.Exists(zipFile))
                            {
                                File.Delete(zipFile);
                            }
                            
                        }
                        else
                        {
                            // Plain files lose the hash suffix they were downloaded under, e.g.
                            // "a.bundle-h1" becomes "a.bundle".
                            PathUtil.MoveFile(m_InstallPath + item.name + "-" + item.hash, m_ResourcePath + item.name);
                        }
                    }

                    // 移动manifest
                    PathUtil.MoveFile(m_TemporaryPath + m_ManifestFileName, m_ResourcePath + m_ManifestFileName);
                    // The manifests are moved only after every resource file, so they describe the
                    // new set. The version file reached the temporary path only when versions were
                    // compared, so it is moved only then.
                    if (!m_IgnoreCompareManifestVersion)
                    {
                        // 移动manifest_version
                        PathUtil.MoveFile(m_TemporaryPath + m_ManifestVersionFileName, m_ResourcePath + m_ManifestVersionFileName);
                    }

                }
                catch (Exception e)
                {
                    m_Error = e.ToString();
                }

                // 持久化已下载完成的文件信息到数据库
                if (string.IsNullOrEmpty(m_Error))
                {
                    var dbAccess = SQLiteManager.Instance.GetDbAccess("zenlarel-download");
                    for (int i = 0; i < m_FileListToDownload.Count; ++i)
                    {
                        // Records are upserted by name, so the next ExtractDiff sees the new hash
                        // and skips these files.
                        dbAccess.UpsertItem<AssetFileItem>("asset_download_files", m_FileListToDownload[i], "name");
                    }
                }

                m_State = State.Done;
            }

            if (onChange != null)
            {
                onChange(Progress);
            }
            // True means more Update calls are needed.
            return m_State != State.Done;
        }

        // 下载manifest_version
        private void LoadManifestVersion()
        {
            m_State = State.LoadManifestVersion;
            // The local and remote version texts are read at the same time, and Update waits for
            // both.
            m_LoadLocalManifestVersionOp = FileHelper.Instance.LoadFile(m_ManifestVersionFileName, string.Empty);
            m_LoadRemoteManifestVersionOp = new AssetHttpDownloadOperation(m_DownloadUrl + m_ManifestVersionFileName, string.Empty, string.Empty, 10000, false);
            m_LoadRemoteManifestVersionOp.IgnoreWrite = true;
            m_LoadRemoteManifestVersionOp.EvaluateSpeed = true;
            // The remote text is read back from this op in CompareManifestVersion, so data
            // retention is turned on.
            m_LoadRemoteManifestVersionOp.RetainData = true;
            m_LoadRemoteManifestVersionOp.Start(false);
        }

        // 比较manifest_version
        private void CompareManifestVersion()
        {
            string remoteVersion = m_LoadRemoteManifestVersionOp.text;
            // A failed local read is compared as an empty string.
            string localVersion = string.IsNullOrEmpty(m_LoadLocalManifestVersionOp.Error) ? m_LoadLocalManifestVersionOp.WWW.text : string.Empty;
            Debug.Log("版本对比"+m_DownloadUrl+localVersion+remoteVersion);
            // A result of 0 or more ends the run with a message and no error, so the manifest is
            // never fetched.
            if (MiscUtil.CompareVersion(localVersion, remoteVersion)>=0)
            {
                
                // 本地版本不低于远端，直接完成此过程
                m_Message = "The local manifest version is not lower than that of remote manfest" + m_ManifestFileName;
                m_State = State.Done;
                Debug.Log("版本一致"+ m_ManifestFileName);
                return;
            }

            try
            {
                if (GameState_Upgrading.changstat != null)
                {
                    GameState_Upgrading.changstat(LoadState.UpdatingAssets);

                }
                // The new version text goes to the temporary path. It reaches the resource path
                // only when AfterUnzip moves it.
                PathUtil.WriteToFile(m_TemporaryPath + m_ManifestVersionFileName, m_LoadRemoteManifestVersionOp.text, true);
            }
            catch (Exception e)
            {
                m_Error = e.ToString();
                m_State = State.Done;
                return;
            }

            LoadManifest();
        }

        // 加载manifest.json
        private void LoadManifest()
        {
            m_State = State.LoadManifest;
            m_LoadRemoteManifestOp = new AssetHttpDownloadOperation(m_DownloadUrl + m_ManifestFileName, string.Empty, string.Empty, 10000, false);
            m_LoadRemoteManifestOp.IgnoreWrite = true;
            m_LoadRemoteManifestOp.EvaluateSpeed = true;
            m_LoadRemoteManifestOp.RetainData = true;
            m_LoadRemoteManifestOp.Start(false);
        }

        // 比较manifest
        protected void CompareManifest()
        {
            AssetFileList lsRemote = null;
            try
            {
                // A parse exception and a missing version field are both treated as an invalid
                // manifest.
                lsRemote = JsonUtility.FromJson<AssetFileList>(m_LoadRemoteManifestOp.text);
            }
            catch
            {
                lsRemote = null;
            }
            if (lsRemote == null || lsRemote.version == null)
            {
                m_Error = "invalid format of remote manifest";
                m_State = State.Done;
                return;
            }

            ExtractDiff(lsRemote);
        }

        /// <summary>
        /// Builds the download and unzip lists from the parsed manifest and picks the next state:
        /// Done on error, Upgrade when something must be downloaded, otherwise AfterUpgrade.
        /// </summary>
        protected void ExtractDiff(AssetFileList lsRemote) {
            // Every item name is checked before any path is built from it.
            if (!HasValidItemPaths(lsRemote))
            {
                m_Error = "invalid format of remote manifest";
                m_State = State.Done;
                return;
            }

            var dbAccess = SQLiteManager.Instance.GetDbAccess("zenlarel-download");
            // 计算变化，变化分为两类，新增的更新的，对比数据库里面已下载的资源
            m_FileListToDownload.Clear();
            for (int i = 0; i < lsRemote.items.Count; ++i)
            {
                AssetFileItem item = lsRemote.items[i];
                // Local state comes from the download records table, looked up by item name.
                var localItem = dbAccess.GetItem<AssetFileItem>("asset_download_files", item.name, "name");
                var needReload = false;

                // 数据库中没有此文件
                if (localItem == null)
                {
                    needReload = true;
                }
                // 数据库-有此文件但被删了
                else if (!File.Exists(m_ResourcePath + item.name))
                {
                    needReload = true;
                } // 或者hash值不同
                else if (localItem.hash != item.hash)
                {
                    // Example: a record with hash h1 against a remote h2 queues the item. Matching
                    // hashes with the file present skip it.
                    needReload = true;
                }

                if (needReload)
                {
                    m_FileListToDownload.Add(item);
                    if (item.name.EndsWith(".zip"))
                    {
                        // The download stores the zip under the install path as name-hash. It is
                        // unpacked into a folder beside it, which AfterUnzip moves on.
                        m_FileListToUnzip.Add(new FileListUnzipOperation.FileItem
                        { fileName = m_InstallPath + item.name + "-" + item.hash, fileSize = item.size, unzipedFolder = m_InstallPath + item.name.Replace(".zip", string.Empty), password = string.Empty });
                    }
                }
            }

            // 持久化manifest
            try
            {
                // The manifest is saved to the temporary path before downloading; AfterUnzip later
                // moves it into the resource path.
                PathUtil.WriteToFile(m_TemporaryPath + m_ManifestFileName, m_LoadRemoteManifestOp.text, true);
            }
            catch (Exception e)
            {
                m_Error = e.ToString();
                m_State = State.Done;
                return;
            }

            if (m_FileListToDownload.Count > 0)
            {
                // Example: 2 zips among 8 manifest items give 2 * 0.5 / 8 = 0.125 of progress
                // reserved for unzipping; without zips it is 0.
                m_ProgressRatioForUnzip = m_FileListToUnzip.Count > 0 ? m_FileListToUnzip.Count * 0.5f / lsRemote.items.Count : 0;
                m_State = State.Upgrade;
                // The multi-file download also receives the KeepAlive setting.
                m_UpgradeOp = ResourceDownloader.Instance.MultiDownloadFile(m_FileListToDownload, m_TemporaryPath, m_InstallPath, m_DownloadUrl, 5000, m_KeepAlive);
                m_UpgradeOp.LowSpeedThreshold = m_LowSpeedThreshold;
            }
            else
            {
                m_Message = "no file need update";
                // With nothing to download, the run still passes through AfterUpgrade and
                // AfterUnzip, so the manifest files are moved into place.
                m_ProgressRatioForUnzip = 1f;
                m_State = State.AfterUpgrade;
            }
        }

        // 清单中的文件名必须是不越出资源目录的相对路径
        private static bool HasValidItemPaths(AssetFileList ls)
        {
            // A missing manifest or item list counts as valid, since there is nothing to check.
            if (ls == null || ls.items == null)
            {
                return true;
            }

            for (int i = 0; i < ls.items.Count; ++i)
            {
                AssetFileItem item = ls.items[i];
                // All three forms later used as paths are checked: the plain name, the downloaded
                // name-hash file and the unzip folder name.
                if (!IsRelativePathInside(item.name) ||
                    !IsRelativePathInside(item.name + "-" + item.hash) ||
                    !IsRelativePathInside(item.name.Replace(".zip", string.Empty)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Accepts a non-empty relative path with no ".." segment. For example, "a/b.bundle" passes
        /// while "../b", "a\..\b" and a rooted path fail; "a..b" passes because only whole segments
        /// are compared.
        /// </summary>
        private static bool IsRelativePathInside(string relativePath)
        {
            if (string.IsNullOrEmpty(relativePath))
            {
                return false;
            }

            try
            {
                if (Path.IsPathRooted(relativePath))
                {
                    return false;
                }
            }
            catch (ArgumentException)
            {
                // Path.IsPathRooted can throw on characters the platform rejects in paths, and
                // such names are refused.
                return false;
            }

            var segments = relativePath.Split('/', '\\');
            for (int i = 0; i < segments.Length; ++i)
            {
                if (segments[i] == "..")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True as soon as a stop is requested, before the next Update has stopped the downloads.
        /// </summary>
        public override bool IsDone()
        {
            return m_ShouldStop || m_State == State.Done;
        }

        // 是否处于更新资源文件状态
        public bool IsUpgrade()
        {
            return !m_ShouldStop && m_State == State.Upgrade;
        }

        // 是否处于下载状态
        public bool IsDownloading()
        {
            // Covers the three states that have an active HTTP download.
            return !m_ShouldStop && (m_State == State.LoadManifestVersion || m_State == State.LoadManifest || m_State == State.Upgrade);
        }

        // 是否处于解压状态
        public bool IsUnzip()
        {
            return !m_ShouldStop && m_State == State.Unzip;
        }

        public void RequestStop()
        {
            m_ShouldStop = true;
        }

        /// <summary>
        /// Stops every download op created so far, whichever state the run is in.
        /// </summary>
        private void RequestStopInternal()
        {
            if (m_LoadRemoteManifestVersionOp != null)
            {
                m_LoadRemoteManifestVersionOp.RequestStop();
            }

            if (m_LoadRemoteManifestOp != null)
            {
                m_LoadRemoteManifestOp.RequestStop();
            }

            if (m_UpgradeOp != null)
            {
                m_UpgradeOp.RequestStop();
            }
        }
    }
}

/*
 * Updates a single module by comparing its asset version list with a remote copy and passing the
 * differences to the inherited download steps. Start checks reachability and begins three loads of
 * the same version file: its default location, the temporary path and the remote URL. Update then
 * polls until all three finish and calls CompareAssetVersion. That method stops early when
 * MiscUtil.CompareVersion rates the local version not lower than the remote one, unless
 * m_SkipVersionCompare is set. States other than LoadAssetVersion and AfterUnzip are advanced by
 * base.Update, and AfterUnzip moves the results into the resource path; Start must run before
 * Update.
 */
using UnityEngine;
using System.Security.Cryptography;
using Zenlarel;

public class AssetUpdateModuleOperation : AssetUpdateOperation
{
    private AssetLoadFileOperation m_LoadTemporaryAssetVersionOp;
    /// <summary>
    /// When true, the remote list is diffed even if its version is not newer than the local one.
    /// </summary>
    private bool m_SkipVersionCompare;

    /// <summary>
    /// No app version file takes part here; the base receives an empty name for it.
    /// </summary>
    public AssetUpdateModuleOperation(string assetVersionFileName, string url, string temporaryPath = "", string installPath = "", string resourcePath = "", bool skipVersionCompare = false)
        : base(string.Empty, assetVersionFileName, url, temporaryPath, installPath, resourcePath)
    {
        m_SkipVersionCompare = skipVersionCompare;
    }

    public void Start()
    {
        if (!CheckNetwork())
        {
            m_Error = NetworkUnreachable;

            m_State = State.Done;
            return;
        }

        m_State = State.LoadAssetVersion;

        m_LoadLocalAssetVersionOp = FileHelper.Instance.LoadFile(m_AssetVersionFileName);
        m_LoadTemporaryAssetVersionOp = FileHelper.Instance.LoadFile(m_AssetVersionFileName, m_TemporaryPath);
        m_LoadRemoteAssetVersionOp = FileHelper.Instance.LoadRemoteFile(m_DownloadUrl + m_AssetVersionFileName, 6);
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

        if (m_State == State.LoadAssetVersion)
        {
            // A remote failure ends the operation at once, even while the local and temporary
            // loads are still pending; local failures are left to CompareAssetVersion.
            if (!string.IsNullOrEmpty(m_LoadRemoteAssetVersionOp.Error))
            {
                m_Error = NotFound;
                m_Message = "fail to load remote asset version for " + m_LoadRemoteAssetVersionOp.Error;

                m_State = State.Done;
            }
            else if (m_LoadRemoteAssetVersionOp.IsDone() && m_LoadLocalAssetVersionOp.IsDone() && m_LoadTemporaryAssetVersionOp.IsDone())
            {
                m_State = State.CompareAssetVersion;

                CompareAssetVersion();
            }
        }
        else if (m_State == State.AfterUnzip)
        {
            try
            {
                // 挪动临时目录的文件到 Documents 目录
                for (int i = 0; i < m_FileListToDownload.Count; ++i)
                {
                    AssetVersionItem ai = m_FileListToDownload[i];
                    // For an archive the folder named without ".zip" is moved, e.g. "ui.zip" moves
                    // the folder "ui" and not the archive itself.
                    if (ai.name.EndsWith(".zip"))
                        MoveDirectory(ai.name.Replace(".zip", string.Empty), m_InstallPath, m_ResourcePath);
                    else
                        MoveFile(ai.name, m_InstallPath, m_ResourcePath);
                }

                // The version file goes last, so an exception in the loop above leaves the
                // resource path's previous version file in place.
                MoveFile(m_AssetVersionFileName, m_TemporaryPath, m_ResourcePath);
            }
            catch (System.Exception e)
            {
                Debug.Log("000" + e.ToString());
                m_Message = e.ToString();
                m_Error = Fail;
            }
            m_State = State.Done;
        }
        else
        {
            // Download and unzip states are advanced by the base class.
            base.Update();
        }

        return m_State != State.Done;
    }

    protected void CompareAssetVersion()
    {
        AssetVersionList lsLocal = null;
        AssetVersionList lsRemote = null;
        AssetVersionList lsTemporary = null;

        try
        {
            lsRemote = JsonUtility.FromJson<AssetVersionList>(m_LoadRemoteAssetVersionOp.RequestTxt);
        }
        catch (System.ArgumentException)
        {
            lsRemote = null;
        }

        if (lsRemote == null || lsRemote.version == null)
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
        catch (System.ArgumentException)
        {
            lsLocal = null;
        }

        // A missing or unparsable local list compares as an empty version string.
        string version = lsLocal != null ? lsLocal.version : string.Empty;
        if (!m_SkipVersionCompare && MiscUtil.CompareVersion(version, lsRemote.version) >= 0)
        {
            m_Message = "The local module version is not lower than the version of remote module";

            m_State = State.Done;

            return;
        }

        try
        {
            lsTemporary = JsonUtility.FromJson<AssetVersionList>(m_LoadTemporaryAssetVersionOp.WWW.text);
        }
        catch (System.ArgumentException)
        {
            lsTemporary = null;
        }

        // A temporary version file for a different remote version sets m_IsOverwrite; with no
        // temporary file the flag is left unchanged.
        if (lsTemporary != null && lsRemote.version != lsTemporary.version)
        {
            m_IsOverwrite = true;
        }

        // Only the local list serves as the baseline here; no downloaded-files record is passed.
        ExtractDiff(lsLocal, lsRemote, null);
    }
}

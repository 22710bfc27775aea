/*
 * Runs as a module that owns two kinds of work: single-file downloads keyed by file name, and a
 * list of other operations such as multi-file downloads and pings. Each Update advances every
 * keyed download without removing it, so a finished download stays readable through GetDownload
 * until it is stopped or replaced. List operations are dropped once their Update returns false.
 * PingOperation checks a Unity Ping against a deadline measured in frame time.
 */
using System.Collections.Generic;
using UnityEngine;
using Zenlarel;

// 资源下载器：管理按文件名区分的下载（AssetHttpDownloadOperation），并每帧驱动多文件下载和Ping操作
public class ResourceDownloader : Module
{
    private Dictionary<string, AssetHttpDownloadOperation> m_Downloads = new Dictionary<string, AssetHttpDownloadOperation>();
    private List<AssetLoadOperation> m_InProgressOperations = new List<AssetLoadOperation>();

    public static ResourceDownloader Instance
    {
        get { return AppFacade.Instance.GetModule<ResourceDownloader>(); }
    }

    // 下载多个文件到 installPath/name-hash
    public AssetMultiFileDownloadOperation MultiDownloadFile(List<AssetFileItem> fileList, string temporaryPath, string installPath, string url, int timeout, bool keepAlive)
    {
        // The fourth constructor argument is passed as !keepAlive.
        var op = new AssetMultiFileDownloadOperation(temporaryPath, installPath, url, !keepAlive);
        op.Timeout = timeout;
        op.KeepAlive = keepAlive;
        op.MaxIntercurrentCount = 2;
        for (int i = 0; i < fileList.Count; ++i)
        {
            op.AddFile(fileList[i]);
        }
        // The operation is started before it is queued, so Update drives it from the next frame
        // on.
        op.Start();
        m_InProgressOperations.Add(op);
        return op;
    }

    // 开始（或重新开始）下载一个文件，同名的下载被替换
    public AssetHttpDownloadOperation DownloadFileInternal(AssetFileItem fileItem, string url, string temporaryPath, string installPath, int timeout, bool keepAlive)
    {
        // Any earlier download of the same name is cancelled and forgotten first, so there is at
        // most one entry per file name.
        StopDownload(fileItem.name);
        // fileItem only supplies the key; the url and paths come from the arguments. The false
        // means an existing temporary file is resumed rather than deleted.
        var op = new AssetHttpDownloadOperation(url, temporaryPath, installPath, timeout, false);
        op.EvaluateSpeed = true;
        // Start(false) is a first start, not a reload, so ReloadNum is not raised.
        op.Start(false);
        m_Downloads[fileItem.name] = op;
        return op;
    }

    // 正在进行或已结束的某个文件的下载
    public AssetHttpDownloadOperation GetDownload(string name)
    {
        AssetHttpDownloadOperation op;
        // Returns null when no download was started for the name or it was stopped.
        m_Downloads.TryGetValue(name, out op);
        return op;
    }

    public void StopDownload(string name)
    {
        AssetHttpDownloadOperation op;
        if (m_Downloads.TryGetValue(name, out op))
        {
            // RequestStop only cancels a download that is still running; the entry is removed
            // either way.
            op.RequestStop();
            m_Downloads.Remove(name);
        }
    }

    // host为空时使用设置中的pingHost
    public PingOperation Ping(string host, float timeout)
    {
        if (string.IsNullOrEmpty(host))
        {
            host = SettingManager.Instance.GetValue("pingHost", "127.0.0.1");
        }
        var op = new PingOperation(host, timeout);
        m_InProgressOperations.Add(op);
        return op;
    }

    void Update()
    {
        foreach (var op in m_Downloads.Values)
        {
            op.Update();
        }
        // Iterates backwards so RemoveAt does not skip the element after a removed one.
        for (int i = m_InProgressOperations.Count - 1; i >= 0; --i)
        {
            if (!m_InProgressOperations[i].Update())
            {
                m_InProgressOperations.RemoveAt(i);
            }
        }
    }
}

// 检查主机是否可达，超时或失败时 Error 不为空
public class PingOperation : AssetLoadOperation
{
    private Ping m_Ping;
    private float m_Timeout;
    private float m_ElapsedTime;
    private string m_Error;
    private bool m_IsDone;

    public PingOperation(string host, float timeout)
    {
        m_Timeout = timeout;
        m_Ping = new Ping(host);
    }

    public string Error
    {
        get { return m_Error; }
    }

    /// <summary>
    /// Elapsed time is summed from Time.deltaTime, so the timeout is in seconds of frame time. A
    /// completed ping with a negative time is recorded as "ping fail".
    /// </summary>
    public override bool Update()
    {
        if (m_IsDone)
        {
            return false;
        }
        m_ElapsedTime += Time.deltaTime;
        if (m_Ping.isDone)
        {
            m_IsDone = true;
            if (m_Ping.time < 0)
            {
                m_Error = "ping fail";
            }
        }
        else if (m_ElapsedTime >= m_Timeout)
        {
            m_IsDone = true;
            m_Error = "ping timeout";
        }
        return !m_IsDone;
    }

    public override bool IsDone()
    {
        return m_IsDone;
    }
}

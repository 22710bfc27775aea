/*
 * Polls the downloader's table of per-name downloads on each Update and adopts the operation
 * registered under the name, then reports that operation's error, byte count and completion.
 */
using Zenlarel;

// 查看 ResourceDownloader 中某个文件的下载状态
public class AssetFileDownloadInspectOperation : AssetLoadOperation
{
    private string m_Name;
    private string m_Hash;
    private AssetHttpDownloadOperation m_Download;

    public AssetFileDownloadInspectOperation(string name, string hash)
    {
        m_Name = name;
        m_Hash = hash;
    }

    public AssetFileItem AssetFileItem { get; set; }

    public string Error
    {
        get { return m_Download != null ? m_Download.Error : null; }
    }

    public long DownloadSize
    {
        get { return m_Download != null ? m_Download.DownloadSize : 0; }
    }

    public override bool Update()
    {
        // The lookup runs on every call, so a download restarted under the same name replaces the
        // one tracked here.
        var download = ResourceDownloader.Instance.GetDownload(m_Name);
        if (download != null)
        {
            m_Download = download;
        }
        return !IsDone();
    }

    public override bool IsDone()
    {
        // Until a download exists for the name, this stays false, Error is null and DownloadSize
        // is 0.
        return m_Download != null && m_Download.IsDone();
    }
}

/// <summary>
/// 多文件下载（AssetMultiHttpDownloadOperation）使用的单文件下载：
/// 下载到临时文件后移动到安装路径，isOverride为true时丢弃已有的临时文件重新下载；
/// 再次Start即为重新下载，reloadnum记录重新下载的次数，ThreadSleep为开始请求前等待的毫秒数。
/// </summary>
public class AssetHttpDownloadOperationV1 : Zenlarel.AssetHttpDownloadOperation
{
	/// <summary>
	/// Wraps the base download with a parameterless Start. The first call is a plain start; every
	/// later call counts as a reload and raises reloadnum.
	/// </summary>
	private bool m_Started;

	public AssetHttpDownloadOperationV1(string url, string temporaryPath, string installPath, bool isOverride, int timeout)
		: base(url, temporaryPath, installPath, timeout, isOverride)
	{
	}

	public int reloadnum {
		get { return m_ReloadNum; }
	}

	public int ThreadSleep {
		set { m_ThreadSleep = value; }
	}

	public void Start()
	{
		Start(m_Started);
		m_Started = true;
	}
}

/*
 * Downloads one URL on a thread-pool task while the main thread polls it. Start resets state,
 * cancels any earlier attempt and launches Download with a fresh cancellation token. Download
 * streams the body to a temporary file, memory or both, then moves the file to the install path;
 * only the attempt whose token is still current writes Error and IsDone. Update keeps a smoothed
 * speed from DownloadSize and measures how long it has stayed low.
 */
using UnityEngine;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Zenlarel
{
	/// <summary>
	/// 通过HTTP下载一个文件：先写入临时文件，完成后移动到安装路径；
	/// IgnoreWrite为true时不写文件，只保留数据（text）；RetainData为true时写文件的同时保留数据。
	/// 临时文件已存在且不要求覆盖时，以Range请求续传。
	/// </summary>
	public class AssetHttpDownloadOperation : AssetLoadOperation
	{
		/// <summary>
		/// One client is shared by all downloads, with proxy use off. Its own timeout is infinite,
		/// so each download's timeout comes only from the token set in Start.
		/// </summary>
		private static readonly HttpClient s_Client = new HttpClient (new HttpClientHandler { UseProxy = false }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

		protected string m_DownloadUrl;
		protected string m_TemporaryFilePath;
		protected string m_InstallFilePath;
		protected int m_Timeout;
		protected bool m_IsOverride;

		/// <summary>
		/// Volatile because the background task writes these fields and the main thread reads them.
		/// </summary>
		protected volatile bool m_IsDone;
		protected volatile string m_Error;
		protected byte[] m_Data;
		/// <summary>
		/// Changed with Interlocked from the download task and read through DownloadSize.
		/// </summary>
		protected long m_DownloadSize;
		/// <summary>
		/// Stays -1 when the response has no Content-Length. On a resumed request it is the length
		/// of the remaining part only.
		/// </summary>
		protected long m_ContentLength = -1;
		protected int m_ReloadNum;
		/// <summary>
		/// Milliseconds to wait before sending the request; Start also adds it to the timeout.
		/// </summary>
		protected int m_ThreadSleep;
		private CancellationTokenSource m_Cts;

		private bool m_IgnoreWrite;
		private bool m_EvaluateSpeed;
		private bool m_RetainData;

		private float m_CalcSpeedPeriod = 0.2f;
		/// <summary>
		/// In bytes per second, checked every m_CalcSpeedPeriod seconds (0.2).
		/// </summary>
		private float m_LowSpeedThreshold = 1024 * 2;
		private float m_CalcSpeedTimer;
		private long m_LastCalcSpeedDownloadSize;
		private float m_DownloadSpeed;
		private float m_LowSpeedDuration;

		public AssetHttpDownloadOperation (string url, string temporaryFilePath, string installFilePath, int timeout, bool isOverride)
		{
			m_DownloadUrl = url;
			m_TemporaryFilePath = temporaryFilePath;
			m_InstallFilePath = installFilePath;
			m_Timeout = timeout;
			m_IsOverride = isOverride;
		}

		public string Error {
			get { return m_Error; }
		}

		public string DownloadUrl {
			get { return m_DownloadUrl; }
		}

		public bool IgnoreWrite {
			set { m_IgnoreWrite = value; }
		}

		public bool EvaluateSpeed {
			set { m_EvaluateSpeed = value; }
		}

		public bool RetainData {
			set { m_RetainData = value; }
		}

		public float DownloadSpeed {
			get { return m_DownloadSpeed; }
		}

		public float LowSpeedDuration {
			get { return m_LowSpeedDuration; }
		}

		public int ReloadNum {
			get { return m_ReloadNum; }
		}

		public long DownloadSize {
			get { return Interlocked.Read (ref m_DownloadSize); }
		}

		public byte[] bytes {
			get { return m_Data; }
		}

		public string text {
			get {
				if (m_Data == null)
					return string.Empty;
				// Drops a UTF-8 byte order mark (EF BB BF) before decoding.
				int skip = m_Data.Length >= 3 && m_Data[0] == 0xEF && m_Data[1] == 0xBB && m_Data[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString (m_Data, skip, m_Data.Length - skip);
			}
		}

		/// <summary>
		/// 开始下载，reload为true表示失败后的重新下载
		/// </summary>
		public void Start (bool reload)
		{
			if (reload)
				m_ReloadNum++;
			// Cancelling the old token ends the old task. The token check in Download's finally
			// keeps that task from overwriting this attempt's Error and IsDone.
			if (m_Cts != null)
				m_Cts.Cancel ();
			m_Cts = new CancellationTokenSource ();
			if (m_Timeout > 0)
				m_Cts.CancelAfter (m_Timeout + m_ThreadSleep);
			m_Error = null;
			m_IsDone = false;
			m_Data = null;
			Interlocked.Exchange (ref m_DownloadSize, 0);
			m_LastCalcSpeedDownloadSize = 0;
			m_CalcSpeedTimer = 0;
			m_LowSpeedDuration = 0;
			// Copied to a local so the task compares against its own token, not a later one.
			CancellationToken token = m_Cts.Token;
			Task.Run (() => Download (token));
		}

		private async Task Download (CancellationToken token)
		{
			string error = null;
			try {
				if (m_ThreadSleep > 0)
					await Task.Delay (m_ThreadSleep, token).ConfigureAwait (false);

				// Nothing is written to disk when IgnoreWrite is set or there is no temporary
				// path; the data is kept in memory instead.
				bool writeFile = !m_IgnoreWrite && !string.IsNullOrEmpty (m_TemporaryFilePath);
				long resumeFrom = 0;
				if (writeFile) {
					PathUtil.CheckDirectory (m_TemporaryFilePath);
					// An existing temporary file is deleted when overriding. Otherwise its length
					// becomes the resume offset, so 40000 bytes on disk send Range: bytes=40000-.
					if (File.Exists (m_TemporaryFilePath)) {
						if (m_IsOverride)
							File.Delete (m_TemporaryFilePath);
						else
							resumeFrom = new FileInfo (m_TemporaryFilePath).Length;
					}
				}

				HttpRequestMessage request = new HttpRequestMessage (HttpMethod.Get, m_DownloadUrl);
				if (resumeFrom > 0)
					request.Headers.Range = new RangeHeaderValue (resumeFrom, null);
				using (HttpResponseMessage response = await s_Client.SendAsync (request, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait (false)) {
					if (!response.IsSuccessStatusCode) {
						// A non-success status ends the attempt with an error such as "404 Not
						// Found"; the finally block still marks it done.
						error = string.Format ("{0} {1}", (int)response.StatusCode, response.ReasonPhrase);
						return;
					}
					// Appends only when the server answers 206. A 200 reply to a Range request
					// rewrites the file from the start with FileMode.Create.
					bool append = resumeFrom > 0 && response.StatusCode == HttpStatusCode.PartialContent;
					m_ContentLength = response.Content.Headers.ContentLength ?? -1;
					MemoryStream memory = (!writeFile || m_RetainData) ? new MemoryStream () : null;
					// When resuming into memory, the bytes already on disk are read first so
					// m_Data holds the whole file. DownloadSize counts only this attempt's bytes.
					if (append && memory != null) {
						byte[] head = File.ReadAllBytes (m_TemporaryFilePath);
						memory.Write (head, 0, head.Length);
					}
					Stream file = writeFile ? new FileStream (m_TemporaryFilePath, append ? FileMode.Append : FileMode.Create) : null;
					try {
						using (Stream stream = await response.Content.ReadAsStreamAsync ().ConfigureAwait (false)) {
							byte[] buffer = new byte[16 * 1024];
							int read;
							while ((read = await stream.ReadAsync (buffer, 0, buffer.Length, token).ConfigureAwait (false)) > 0) {
								if (file != null)
									file.Write (buffer, 0, read);
								if (memory != null)
									memory.Write (buffer, 0, read);
								// Counted per 16 KB chunk so the main thread sees progress during
								// the transfer.
								Interlocked.Add (ref m_DownloadSize, read);
							}
						}
					} finally {
						if (file != null)
							file.Dispose ();
					}
					if (memory != null)
						m_Data = memory.ToArray ();
					// Runs only after the stream ends without error and when the two paths differ.
					// A failed or cancelled attempt leaves the partial temporary file in place for
					// the next resume.
					if (writeFile && !string.IsNullOrEmpty (m_InstallFilePath) && m_InstallFilePath != m_TemporaryFilePath)
						PathUtil.MoveFile (m_TemporaryFilePath, m_InstallFilePath);
				}
			} catch (OperationCanceledException) {
				// A cancel from RequestStop keeps its "Stop" message. A cancel from CancelAfter
				// finds no message, because Start cleared it, and becomes "Request timeout".
				error = m_Error ?? "Request timeout";
			} catch (HttpRequestException e) {
				error = "Cannot connect to destination host - " + e.Message;
			} catch (Exception e) {
				error = e.Message;
			} finally {
				if (token == m_Cts.Token) {
					m_Error = error;
					m_IsDone = true;
				}
			}
		}

		public override bool Update ()
		{
			if (m_EvaluateSpeed) {
				m_CalcSpeedTimer += Time.deltaTime;
				if (m_CalcSpeedTimer >= m_CalcSpeedPeriod) {
					long size = DownloadSize;
					// Speed is bytes since the last sample divided by the seconds elapsed, clamped
					// at 0, then averaged half and half with the previous value. 1000 bytes in
					// 0.25 s gives 4000, and a previous 2000 becomes 3000.
					float speed = Mathf.Max ((size - m_LastCalcSpeedDownloadSize) / m_CalcSpeedTimer, 0);
					m_DownloadSpeed = m_DownloadSpeed * 0.5f + speed * 0.5f;
					m_LastCalcSpeedDownloadSize = size;
					// Low-speed time grows while the smoothed speed is under 2048 bytes per second
					// and resets to 0 once it rises above that.
					if (m_DownloadSpeed < m_LowSpeedThreshold)
						m_LowSpeedDuration += m_CalcSpeedTimer;
					else
						m_LowSpeedDuration = 0;
					m_CalcSpeedTimer = 0;
				}
			}
			return !m_IsDone;
		}

		public override bool IsDone ()
		{
			return m_IsDone;
		}

		public void RequestStop ()
		{
			// Does nothing once the download is finished or before the first Start. Otherwise the
			// "Stop" set here is kept by Download's cancel handler.
			if (m_IsDone || m_Cts == null)
				return;
			m_Error = "Stop";
			m_Cts.Cancel ();
		}
	}
}

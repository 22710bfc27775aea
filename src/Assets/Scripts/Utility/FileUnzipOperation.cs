/*
 * Extracts a single zip archive a little at a time. Start counts the entries and opens a streaming
 * reader, and each Update call then extracts up to m_MaxIntercurrentCount entries. A failure, or
 * reaching the end of the archive, sets the done flag; the stream is then closed and the archive
 * is optionally deleted. Start must run before Update, because Update reads from the stream that
 * Start opens.
 */
using UnityEngine;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

public class FileUnzipOperation : AssetLoadOperation {

	private bool m_IsDone;
	protected string m_Error;

	protected string m_FileToUnzip;
	protected string m_UnzipedFolder;
	protected string m_Password;
	protected bool m_RemoveAfterUnzip;
	protected ZipInputStream m_ZipInputStream;
	protected long m_FileToUnzipSize;
	protected int m_EntryCount;
	protected int m_EntryIndex;

	/// <summary>
	/// Number of zip entries extracted per Update call.
	/// </summary>
	protected int m_MaxIntercurrentCount = 1;

	public FileUnzipOperation(string fileToUnzip, string unzipedFolder, string password, bool removeAfterUnzip = false) {
		m_FileToUnzip = fileToUnzip;
		m_UnzipedFolder = unzipedFolder;
		m_Password = password;
		m_RemoveAfterUnzip = removeAfterUnzip;
	}

	public string Error {
		get {
			return m_Error;
		}
	}

	public string FileToUnzip {
		get {
			return m_FileToUnzip;
		}
	}

	public long FileToUnzipSize {
		get {
			return m_FileToUnzipSize;
		}
		set {
			m_FileToUnzipSize = value;
		}
	}

	public int EntryCount {
		get {
			return m_EntryCount;
		}
	}

	public int EntryIndex {
		get {
			return m_EntryIndex;
		}
	}

	public void Start() {
		if(!File.Exists(m_FileToUnzip)) {
			m_Error = "missing file to unzip";
			m_IsDone = true;
			return;
		}
		//检查有没有解压到目的目录，如果没有则创建目录
		if(!Directory.Exists(m_UnzipedFolder)) {
			Directory.CreateDirectory ( m_UnzipedFolder );
		}
		try {
			//并读取出文件中的文件列表
			ZipFile zipFile = new ZipFile ( m_FileToUnzip );
			// The entry count comes from a separate ZipFile pass that is closed straight away. It
			// only feeds the progress estimate of FileListUnzipOperation.
			m_EntryCount = (int)zipFile.Count;
			zipFile.Close ();
			m_EntryIndex = 0;
			m_ZipInputStream = new ZipInputStream (File.OpenRead (m_FileToUnzip));
			m_ZipInputStream.Password = m_Password;
		} catch (System.Exception e) {
			m_Error = e.ToString();
			// A failure here marks the operation done, so Update returns false before it touches
			// the unopened stream.
			m_IsDone = true;
		}
	}

	public override bool Update() {
		if (m_IsDone)
			return false;

		for (var idx = 0; idx < m_MaxIntercurrentCount; ++idx) {
			// GetNextEntry returns null once the archive has no more entries; that is how
			// completion is detected.
			var zipEntry = m_ZipInputStream.GetNextEntry ();
			//检测是否解压完成
			if (zipEntry == null) {
				m_IsDone = true;
				break;
			}

			m_EntryIndex ++;
			//解压文件
			var result = UnZip ( zipEntry, m_ZipInputStream, m_UnzipedFolder );
			if(!result){//失败
				m_IsDone = true;
				break;
			}
				
		}
		if(m_IsDone) {
			try {
				m_ZipInputStream.Close ();
				// The source archive is deleted only when removal was requested and no error was
				// recorded. Exceptions raised while closing or deleting are swallowed.
				if(m_RemoveAfterUnzip && string.IsNullOrEmpty ( m_Error ) && File.Exists ( m_FileToUnzip ))
					File.Delete(m_FileToUnzip);
			}catch (System.Exception e) { }
			return false;
		}

		return true;
	}

	public override bool IsDone() {
		return m_IsDone;
	}

	private bool UnZip(ZipEntry zipEntry, ZipInputStream zipInputStream, string unzipedFolder) {
		var result = true;
		FileStream fileStream = null;
		try {
			//解压文件
			if (!string.IsNullOrEmpty (zipEntry.Name)) {
				// Entries whose resolved path falls outside unzipedFolder are rejected with an
				// error, and extraction stops.
				var fullZipToPath = Path.Combine (unzipedFolder, zipEntry.Name);
				if (!IsInsideFolder (unzipedFolder, fullZipToPath)) {
					m_Error = "invalid zip entry name: " + zipEntry.Name;
					return false;
				}
				// An entry name ending in '/' is a directory entry, so only the folder is created
				// and no data is read.
				if (fullZipToPath[fullZipToPath.Length - 1] == '/') {
					if (!Directory.Exists(fullZipToPath))
						Directory.CreateDirectory (fullZipToPath);
					return result;
				}
				PathUtil.CheckDirectory ( fullZipToPath );
				//检查文件是否存在
				if(File.Exists(fullZipToPath))
					File.Delete(fullZipToPath);
				fileStream = File.Create (fullZipToPath);
				int size = 2048;
				byte[] data = new byte[size];
				while (true) {
					// ZipInputStream.Read returns 0 at the end of the current entry, which ends
					// this copy loop, in 2048-byte chunks.
					size = zipInputStream.Read (data, 0, data.Length);
					if (size > 0) {
						fileStream.Write (data, 0, size);
					} else {
						break;
					}
				}
				fileStream.Close ();
				fileStream.Dispose ();
			}
		} catch (System.Exception e) {
			result = false;
			m_Error = e.ToString();
		} finally {
			if (fileStream != null) {
				fileStream.Close ();
				fileStream.Dispose ();
			}
		}
		return result;		
	}

	private static bool IsInsideFolder(string folder, string path) {
		// Both paths are normalised to full paths, and the base directory is given a trailing
		// separator before the prefix test. For example, with the base "/data/out", the target
		// "/data/outside/x" does not match "/data/out/", and "../x" resolves to "/data/x", which
		// is rejected.
		string baseDir = Path.GetFullPath (string.IsNullOrEmpty (folder) ? "." : folder);
		if (!baseDir.EndsWith (Path.DirectorySeparatorChar.ToString ()) && !baseDir.EndsWith (Path.AltDirectorySeparatorChar.ToString ()))
			baseDir += Path.DirectorySeparatorChar;
		string target = Path.GetFullPath (path);
		return target.StartsWith (baseDir, System.StringComparison.Ordinal);
	}
}

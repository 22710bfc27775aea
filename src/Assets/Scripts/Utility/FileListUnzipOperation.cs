/*
 * Unzips a list of archives with a limited number running at once. Start queues one
 * FileUnzipOperation for each listed file that exists on disk. Each Update call advances the
 * running archives, moves finished ones to the finished list and failed ones to the failed list,
 * and then promotes pending archives until the limit is reached. The operation ends, setting Error
 * if any archive failed, once nothing is pending or running.
 */
using UnityEngine;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;

public class FileListUnzipOperation : AssetLoadOperation {

	protected bool m_RemoveAfterUnzip;
	protected string m_Error;
	protected long m_TotalFileSize;
	/// <summary>
	/// At most this many archives unzip at the same time; each Update promotes pending archives up
	/// to this number.
	/// </summary>
	protected int m_MaxIntercurrentCount = 5;
	protected bool m_IsDebug = true;

	/// <summary>
	/// Each archive node moves from pending to unzipping, and then to either finished or failed.
	/// The nodes are relinked, not copied.
	/// </summary>
	private LinkedList<FileUnzipOperation> m_PendingList = new LinkedList<FileUnzipOperation>();
	private LinkedList<FileUnzipOperation> m_UnzippingList = new LinkedList<FileUnzipOperation>();
	private LinkedList<FileUnzipOperation> m_FinishedList = new LinkedList<FileUnzipOperation>();
	private LinkedList<FileUnzipOperation> m_FailedList = new LinkedList<FileUnzipOperation>();
	private List<FileItem> m_FileList = new List<FileItem>();

	public struct FileItem {
		public string fileName;
		public int fileSize;
		public string unzipedFolder;
		public string password;
	}

	public FileListUnzipOperation(bool removeAfterUnzip) {
		m_RemoveAfterUnzip = removeAfterUnzip;
	}

	public string Error {
		get {
			return m_Error;
		}
	}

	public int MaxIntercurrentCount {
		get {
			return m_MaxIntercurrentCount;
		}
		set {
			m_MaxIntercurrentCount = value;
		}
	}

	public bool Debug {
		set {
			m_IsDebug = value;
		}
	}

	public long UnzipedSize {
		get {
			long unzipedSize = 0;
			foreach (var fileUnzipOp in m_UnzippingList) {
				// Estimates progress from the fraction of entries read. For example, a 1000-byte
				// archive at entry 3 of 10 counts as 300. The Epsilon floor avoids dividing by
				// zero when EntryCount is 0, and the int cast truncates.
				unzipedSize += (int)(fileUnzipOp.FileToUnzipSize * fileUnzipOp.EntryIndex / Mathf.Max ( (float)fileUnzipOp.EntryCount, Mathf.Epsilon));
			}
			foreach (var fileUnzipOp in m_FinishedList) {
				unzipedSize += fileUnzipOp.FileToUnzipSize;
			}
			return unzipedSize;
		}
	}

	public long TotalFileSize {
		get {
			return m_TotalFileSize;
		}
	}

	public void AddFile(FileItem fileItem) {
		m_FileList.Add ( fileItem );
	}

	public void Start() {
		foreach (var fileItem in m_FileList) {
			//检查文件是否存在
			if(File.Exists ( fileItem.fileName )) {
				var fileUnzipOp = new FileUnzipOperation ( fileItem.fileName, fileItem.unzipedFolder, fileItem.password, m_RemoveAfterUnzip );
				fileUnzipOp.FileToUnzipSize = fileItem.fileSize;
				m_TotalFileSize += fileItem.fileSize;
				m_PendingList.AddLast ( fileUnzipOp );
			}
		}
	}

	public override bool Update() {
		var node = m_UnzippingList.First;
		var runningCount = 0;
		while (node != null) {
			++runningCount;
			var next =  node.Next;
			var fileUnzipOp = node.Value;
			if (fileUnzipOp != null) {
				fileUnzipOp.Update ();
				if (!string.IsNullOrEmpty (fileUnzipOp.Error)) {
					if(m_IsDebug)
						UnityEngine.Debug.Log ( "[FileListUnzipOperation] Update: Error when unzip " + fileUnzipOp.FileToUnzip + " - " + fileUnzipOp.Error);
					node.List.Remove (node);
					m_FailedList.AddLast (node);
				} else if (fileUnzipOp.IsDone ()) {
					node.List.Remove (node);
					m_FinishedList.AddLast (node);
				}
			}
			node = next;
		}

		//检查是否有挂起的解压要去执行
		runningCount = m_UnzippingList.Count;
		var pNode = m_PendingList.First;
		while ( runningCount < m_MaxIntercurrentCount && pNode != null) {
			++runningCount;
			var pNext = pNode.Next;
			FileUnzipOperation pFileUnzipOp = pNode.Value;
			if (pFileUnzipOp != null) {
				pFileUnzipOp.Start ();
				pNode.List.Remove (pNode);
				m_UnzippingList.AddLast (pNode);
			}
			pNode = pNext;
		}

		// Returning false tells FileHelper.Update to stop tracking this operation.
		if (m_UnzippingList.Count <= 0 && m_PendingList.Count <= 0) {
			if (m_FailedList.Count > 0) {
				m_Error = "Failed unzip";
			}
			return false;
		}

		return true;
	}

	public override bool IsDone() {
		return m_UnzippingList.Count <= 0 && m_PendingList.Count <= 0;
	}
}

/*
 * Batches many single loads or downloads into one operation that the caller polls. In each class,
 * Start turns the inputs into child operations. Each Update then advances the running children,
 * moves their nodes into finished or failed lists, and promotes pending children while a
 * concurrency cap allows. Nodes are moved between linked lists rather than copied, so a child sits
 * in at most one list at a time. Update returns true while work remains and false once the lists
 * drain, a stop was requested or, where configured, a failure ends the batch; Error then holds the
 * reason. Start must run before the first Update, or the lists stay empty and the batch ends at
 * once.
 */
using UnityEngine;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace Zenlarel
{
	/// <summary>
	/// Loads a list of asset bundles with at most m_MaxIntercurrentCount in flight. It collects
	/// each finished bundle by name and ends the batch at the first failure.
	/// </summary>
	public class AssetLoadMultiAssetBundlesOperation : AssetLoadOperation
	{
		protected string m_Error;
		protected bool m_IsDebug = true;
		private int m_MaxIntercurrentCount;

		private List<string> m_AssetBundleNames;

		/// <summary>
		/// Children built by Start wait here until Update has a free slot.
		/// </summary>
		private LinkedList<AssetLoadAssetBundleOperation> m_PendingList = new LinkedList<AssetLoadAssetBundleOperation> ();

		private LinkedList<AssetLoadAssetBundleOperation> m_LoadingList = new LinkedList<AssetLoadAssetBundleOperation> ();

		private LinkedList<AssetLoadAssetBundleOperation> m_FinishedList = new LinkedList<AssetLoadAssetBundleOperation> ();

		private LinkedList<AssetLoadAssetBundleOperation> m_FailedList = new LinkedList<AssetLoadAssetBundleOperation> ();

		/// <summary>
		/// Maps bundle name to error text. Add throws on a second failure under the same name, so
		/// bundle names are expected to be unique.
		/// </summary>
		private Dictionary<string, string> m_LoadingErrors = new Dictionary<string, string> ();

		/// <summary>
		/// Filled by Update as children finish. It also uses Add, so a bundle name listed twice
		/// throws when its second copy completes.
		/// </summary>
		private Dictionary<string, AssetBundle> m_LoadedAssetBundles = new Dictionary<string, AssetBundle> ();

		private bool m_IsEncrypted;

		public AssetLoadMultiAssetBundlesOperation (List<string> assetBundleNames, int maxIntercurrentCount = 10, bool isEncrypted = false)
		{
			m_MaxIntercurrentCount = maxIntercurrentCount;
			m_AssetBundleNames = assetBundleNames;
			m_IsEncrypted = isEncrypted;
		}

		public string Error {
			get { return m_Error; }
		}

		public bool Debug {
			set { m_IsDebug = value; }
		}

		/// <summary>
		/// Loaded bundles count one each and loading ones add their partial progress. For example,
		/// 4 bundles with 1 loaded and two loading at 0.5 and 0.25 give (1 + 0.75) / 4 = 0.4375.
		/// </summary>
		public float Progress {
			get {
				int assetBundleCount = m_AssetBundleNames.Count;
				int loadedAssetBundleCount = m_LoadedAssetBundles.Count;
				float loadingProgress = 0;

				LinkedListNode<AssetLoadAssetBundleOperation> nodeNext;
				for (LinkedListNode<AssetLoadAssetBundleOperation> node = m_LoadingList.First; node != null; node = nodeNext) {
					nodeNext = node.Next;

					AssetLoadAssetBundleOperation task = node.Value;
					loadingProgress += task.Progress;
				}

				return (loadedAssetBundleCount + loadingProgress) / assetBundleCount;
			}
		}

		public Dictionary<string, AssetBundle> LoadedAssetBundles {
			get { return m_LoadedAssetBundles; }
		}

		/// <summary>
		/// Only builds the children; nothing loads until Update promotes them. Each child gets the
		/// main and then the module resource path as search paths.
		/// </summary>
		public void Start() {
			foreach (var assetBundleName in m_AssetBundleNames) {
				var operation = new AssetLoadAssetBundleOperation (assetBundleName, null, m_IsEncrypted);
				operation.AddSearchPath (GameSettings.MainResourcePath, false);
				operation.AddSearchPath (GameSettings.ModuleResourcePath, false);
				m_PendingList.AddLast(operation);
			}
		}

		/// <summary>
		/// Sweeps the loading list first, then refills it from pending, then decides whether
		/// polling should continue.
		/// </summary>
		public override bool Update() {
			int runningCount = 0;

			LinkedListNode<AssetLoadAssetBundleOperation> nodeRunningNext;
			for (LinkedListNode<AssetLoadAssetBundleOperation> node = m_LoadingList.First; node != null; node = nodeRunningNext)
			{
				runningCount++;

				// Next is read before the node can be unlinked, because a removed node no longer
				// links to its neighbours and the walk would stop early.
				nodeRunningNext = node.Next;
				AssetLoadAssetBundleOperation task = node.Value;
				if (task != null)
				{
					task.Update();

					// Error is checked before IsDone, so a child reporting both counts as failed,
					// not loaded.
					if (!string.IsNullOrEmpty(task.Error))
					{
						node.List.Remove(node);
						m_FailedList.AddLast(node);
						if (m_IsDebug) {
							UnityEngine.Debug.LogError ("[AssetLoadMultipleAssetBundlesOperation] Update: " + task.AssetBundleName + " - " + task.Error);
						}
						m_LoadingErrors.Add (task.AssetBundleName, task.Error);
						continue;
					}

					if (task.IsDone())
					{
						node.List.Remove(node);
						m_FinishedList.AddLast(node);
						m_LoadedAssetBundles.Add (task.AssetBundleName, task.AssetBundle);
						continue;
					}
				}
			}

			// Recounted after the sweep so that slots freed in this call are reused at once. For
			// example, with a cap of 10, 10 loading and 3 just finished, the count is 7 and up to
			// 3 pending children start.
			runningCount = m_LoadingList.Count;
			LinkedListNode<AssetLoadAssetBundleOperation> nodePendingNext;
			for (LinkedListNode<AssetLoadAssetBundleOperation> node = m_PendingList.First; runningCount < m_MaxIntercurrentCount && node != null; node = nodePendingNext)
			{
				runningCount++;

				nodePendingNext = node.Next;
				AssetLoadAssetBundleOperation task = node.Value;
				if (task != null) {
					task.Start ();
					node.List.Remove(node);
					m_LoadingList.AddLast(node);
				}
			}

			// Any failure ends the batch. Only the first failed child's error is reported, and
			// children still loading or pending are left where they are.
			if (m_FailedList.Count > 0) {
				LinkedListNode<AssetLoadAssetBundleOperation> node = m_FailedList.First;
				m_Error = "Failed loading with error " + node.Value.Error;
				return false;
			}

			if (m_LoadingList.Count <= 0 && m_PendingList.Count <= 0) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Mirrors the exit conditions of Update: any failure, or nothing left loading or pending.
		/// </summary>
		public override bool IsDone()
		{
			if (m_FailedList.Count > 0) {
				return true;
			}
			return m_LoadingList.Count <= 0 && m_PendingList.Count <= 0;
		}

		/// <summary>
		/// Every child Start created sits in one of these four lists, so walking all four disposes
		/// each child, including those never started.
		/// </summary>
		public void Dispose() {
			foreach (var op in m_PendingList) {
				op.Dispose ();
			}
			foreach (var op in m_LoadingList) {
				op.Dispose ();
			}
			foreach (var op in m_FailedList) {
				op.Dispose ();
			}
			foreach (var op in m_FinishedList) {
				op.Dispose ();
			}
		}
	}

	/// <summary>
	/// Loads a list of files through AssetLoadFileOperation, five at a time by default. The cap can
	/// be changed through MaxIntercurrentCount.
	/// </summary>
	public class AssetLoadMultiFilesOperation : AssetLoadOperation
	{
		private string m_Error;
		/// <summary>
		/// Holds a copy of the caller's list, so later changes to that list don't alter this batch.
		/// </summary>
		private List<string> m_FilePaths = new List<string> ();

		private LinkedList<AssetLoadFileOperation> m_PendingList = new LinkedList<AssetLoadFileOperation> ();

		private LinkedList<AssetLoadFileOperation> m_RunningList = new LinkedList<AssetLoadFileOperation> ();

		private LinkedList<AssetLoadFileOperation> m_FinishedList = new LinkedList<AssetLoadFileOperation> ();
		private LinkedList<AssetLoadFileOperation> m_FailedList = new LinkedList<AssetLoadFileOperation> ();

		protected int m_MaxIntercurrentCount = 5;
		/// <summary>
		/// Never reassigned, so this batch always stops once any file has failed.
		/// </summary>
		private bool m_EarlyStop = true;

		public AssetLoadMultiFilesOperation(List<string> filePaths) {
			for (int i = 0; i < filePaths.Count; i++) {
				m_FilePaths.Add (filePaths [i]);
			}
		}

		public string Error {
			get { return m_Error; }
		}

		public int MaxIntercurrentCount {
			get { return m_MaxIntercurrentCount; }
			set { m_MaxIntercurrentCount = value; }
		}


		/// <summary>
		/// Finished files count one each and running ones add partial progress; pending and failed
		/// files add nothing. For example, 5 paths with 2 finished and one running at 0.5 give 2.5
		/// / 5 = 0.5.
		/// </summary>
		public float Progress {
			get {
				float finishedFilesProgress = m_FinishedList.Count;

				LinkedListNode<AssetLoadFileOperation> nodeRunningNext;
				for (LinkedListNode<AssetLoadFileOperation> node = m_RunningList.First; node != null; node = nodeRunningNext)
				{
					nodeRunningNext = node.Next;
					AssetLoadFileOperation task = node.Value;
					finishedFilesProgress += task.Progress;
				}

				return finishedFilesProgress / m_FilePaths.Count;
			}
		}

		public LinkedList<AssetLoadFileOperation> FinishedList {
			get { return m_FinishedList; }
		}

		/// <summary>
		/// Only queues the children with the main and module resource paths as search paths;
		/// loading begins in Update.
		/// </summary>
		public void Start()
		{
			string filePath = null;
			for (int i = 0; i < m_FilePaths.Count; i++) {
				filePath = m_FilePaths [i];
				var operation = new AssetLoadFileOperation (filePath, string.Empty);
				operation.AddSearchPath (SettingManager.Instance.mainResourcePath, false);
				operation.AddSearchPath (SettingManager.Instance.moduleResourcePath, false);
				m_PendingList.AddLast (operation);
			}
		}

		public override bool Update()
		{
			LinkedListNode<AssetLoadFileOperation> nodeRunningNext = null;
			LinkedListNode<AssetLoadFileOperation> nodeRunning = null;
			AssetLoadFileOperation taskRunning = null;
			nodeRunning = m_RunningList.First;
			for (; nodeRunning != null; nodeRunning = nodeRunningNext) {
				nodeRunningNext = nodeRunning.Next;
				taskRunning = nodeRunning.Value;
				if (taskRunning != null) {
					taskRunning.Update ();

					if (!string.IsNullOrEmpty (taskRunning.Error)) {
						nodeRunning.List.Remove (nodeRunning);
						m_FailedList.AddLast (nodeRunning);
						continue;
					}

					if (taskRunning.IsDone ()) {
						nodeRunning.List.Remove (nodeRunning);
						m_FinishedList.AddLast (nodeRunning);
						continue;
					}
				}
			}

			// Taken after the sweep so that slots freed by finished or failed files are refilled
			// in the same call.
			int runningCount = m_RunningList.Count;
			LinkedListNode<AssetLoadFileOperation> nodePendingNext = null;
			LinkedListNode<AssetLoadFileOperation> nodePending = null;
			AssetLoadFileOperation taskPending = null;
			nodePending = m_PendingList.First;
			for (; runningCount < m_MaxIntercurrentCount && nodePending != null; nodePending = nodePendingNext) {
				runningCount++;
				nodePendingNext = nodePending.Next;
				taskPending = nodePending.Value;
				if (taskPending != null) {
					taskPending.Start ();
					nodePending.List.Remove (nodePending);
					m_RunningList.AddLast (nodePending);
				}
			}

			// Unlike the bundle batch, the error here joins every failed file's message instead of
			// reporting only the first.
			if (m_EarlyStop && m_FailedList.Count > 0) {
				m_Error = FindError ();
				return false;
			}

			if (m_PendingList.Count <= 0 && m_RunningList.Count <= 0) {
				return false;
			}
			return true;
		}

		public override bool IsDone()
		{
			return (m_EarlyStop && m_FailedList.Count > 0) || (m_PendingList.Count <= 0 && m_RunningList.Count <= 0);
		}

		/// <summary>
		/// Writes a header line and then one line per failed file, in failure order. For example,
		/// failures A then B give "Fail to load files\nA\nB\n".
		/// </summary>
		private string FindError() {
			StringBuilder sb = StringBuilderCache.Acquire ();
			sb.Append ("Fail to load files\n");
			AssetLoadFileOperation task = null;
			LinkedListNode<AssetLoadFileOperation> nodeFailedNext = null;
			LinkedListNode<AssetLoadFileOperation> node = null;
			node = m_FailedList.First;
			for (; node != null; node = nodeFailedNext) {
				nodeFailedNext = node.Next;
				task = node.Value;
				sb.Append (task.Error);
				sb.Append ("\n");
			}

			return StringBuilderCache.GetStringAndRelease (sb);
		}

	}

	/// <summary>
	/// Downloads a set of AssetFileItem entries and skips any already installed. Its concurrency
	/// cap drops to one while the measured speed stays low. Failed files are either retried without
	/// limit (KeepAlive) or collected as failures.
	/// </summary>
	public class AssetMultiFileDownloadOperation: AssetLoadOperation
	{
		protected string m_TemporaryPath;
		protected string m_InstallPath;
		protected string m_DownloadUrl;
		protected bool m_EarlyStop;

		protected string m_Error;
		/// <summary>
		/// The working cap used by Update, which resets it each call to m_MaxIntercurrentCount, or
		/// to 1 after a low-speed stretch. It starts at zero, so unless MaxIntercurrentCount is set
		/// first, the first Update starts no downloads.
		/// </summary>
		protected int m_IntercurrentCount;
		/// <summary>
		/// Total size of files that Start found already installed. It counts as downloaded in
		/// DownloadSize.
		/// </summary>
		private long m_LastDownloadSize;
		private float m_LastCalcSpeedDownloadSize;
		private float m_CalcSpeedTimer;
		private float m_DownloadSpeed;
		/// <summary>
		/// Seconds the smoothed speed has stayed below m_LowSpeedThreshold. A single sample at or
		/// above the threshold resets it to zero.
		/// </summary>
		private float m_LowSpeedDuration;

		protected int m_MaxIntercurrentCount = 2;
		private float m_CalcSpeedPeriod = 0.2f;
		private float m_LowSpeedThreshold = 1024 * 2;
		protected bool m_KeepAlive = true;

		private LinkedList<AssetFileDownloadInspectOperation> m_PendingList = new LinkedList<AssetFileDownloadInspectOperation>();
		private LinkedList<AssetFileDownloadInspectOperation> m_RunningList = new LinkedList<AssetFileDownloadInspectOperation>();
		private LinkedList<AssetFileDownloadInspectOperation> m_FinishedList = new LinkedList<AssetFileDownloadInspectOperation>();
		private LinkedList<AssetFileDownloadInspectOperation> m_FailedList = new LinkedList<AssetFileDownloadInspectOperation>();

		private List<AssetFileItem> m_FileList = new List<AssetFileItem>();
		protected long m_TotalFileSize;

		/// <summary>
		/// Passed unchanged to each download that Update starts.
		/// </summary>
		protected int m_Timeout = 1000 * 10;
		private bool m_ShouldStop;

		public AssetMultiFileDownloadOperation(string temporaryPath, string installPath, string url, bool earlyStop = false) {
			m_TemporaryPath = temporaryPath;
			m_InstallPath = installPath;
			m_DownloadUrl = url;
			m_EarlyStop = earlyStop;
			m_ShouldStop = false;
		}

		public string Error {
			get { return m_Error; }
		}

		public int MaxIntercurrentCount {
			get { return m_MaxIntercurrentCount; }
			set { 
				m_MaxIntercurrentCount = value;
				m_IntercurrentCount = m_MaxIntercurrentCount;
			}
		}

		/// <summary>
		/// Failed tasks are left out. When KeepAlive sends a task back to pending, its partial size
		/// drops out of the total until the task runs again.
		/// </summary>
		public long DownloadSize {
			get {
				long loadedSize = 0;

				foreach (var task in m_FinishedList) {
					loadedSize += task.DownloadSize;
				}
				foreach (var task in m_RunningList) {
					loadedSize += task.DownloadSize;
				}
					
				return loadedSize + m_LastDownloadSize;
			}
		}

		public float DownloadSpeed {
			get { return m_DownloadSpeed; }
		}

		public float LowSpeedThreshold {
			set {
				m_LowSpeedThreshold = value;
			}
		}

		public float LowSpeedDuration {
			get { return m_LowSpeedDuration; }
		}

		public bool KeepAlive {
			get { return m_KeepAlive; }
			set { m_KeepAlive = value; }
		}

		public long TotalFileSize {
			get { return m_TotalFileSize; }
		}

		public int Timeout {
			get { return m_Timeout; }
			set { m_Timeout = value; }
		}

		/// <summary>
		/// Must be called before Start. A file added later still counts in TotalFileSize but is
		/// never queued.
		/// </summary>
		public void AddFile(AssetFileItem fileItem) {
			m_TotalFileSize += fileItem.size;
			m_FileList.Add (fileItem);
		}

		/// <summary>
		/// A file counts as installed when a file named name-hash exists under the install path;
		/// for example, name a.zip with hash 1f checks install/a.zip-1f. Its size then goes to
		/// m_LastDownloadSize and no task is made.
		/// </summary>
		public void Start()
		{
			foreach (var fileItem in m_FileList) {
				var fileInstallPath = m_InstallPath + "/" + fileItem.name + "-" + fileItem.hash;
				if (File.Exists (fileInstallPath)) {
					m_LastDownloadSize += fileItem.size;
					continue;
				}
				var operation = new AssetFileDownloadInspectOperation (fileItem.name, fileItem.hash);
				operation.AssetFileItem = fileItem;
				m_PendingList.AddLast(operation);
			}

			// Seeds the speed baseline so that installed sizes don't appear as a burst of speed in
			// the first sample.
			m_LastCalcSpeedDownloadSize = DownloadSize;
			m_LowSpeedDuration = 0;
		}

		public override bool Update()
		{
			LinkedListNode<AssetFileDownloadInspectOperation> nodeRunning = null;
			LinkedListNode<AssetFileDownloadInspectOperation> nodeRunningNext = null;
			AssetFileDownloadInspectOperation taskRunning = null;

			// A requested stop is handled before any sweep, so no task is updated or started in
			// this call.
			if (m_ShouldStop) {
				RequestStopInternal ();
				m_Error = "Stop";
				return false;
			}

			nodeRunning = m_RunningList.First;
			for (; nodeRunning != null; nodeRunning = nodeRunningNext)
			{
				nodeRunningNext = nodeRunning.Next;
				taskRunning = nodeRunning.Value;
				if (taskRunning != null)
				{
					taskRunning.Update();

					// With KeepAlive, the failed node goes to the end of pending and is retried
					// with no limit on attempts. Without it, the node joins m_FailedList, which
					// ends the batch early only when m_EarlyStop is set.
					if (!string.IsNullOrEmpty(taskRunning.Error))
					{
						nodeRunning.List.Remove(nodeRunning);
						if (m_KeepAlive) {
							Debug.LogError ("error 循环下载");
							m_PendingList.AddLast (nodeRunning);
						} else {
							m_FailedList.AddLast (nodeRunning);
						}
						continue;
					}

					if (taskRunning.IsDone())
					{
						nodeRunning.List.Remove(nodeRunning);
						m_FinishedList.AddLast(nodeRunning);
						continue;
					}
				}
			}

			int runningCount = m_RunningList.Count;
			LinkedListNode<AssetFileDownloadInspectOperation> nodePendingNext = null;
			LinkedListNode<AssetFileDownloadInspectOperation> nodePending = null;
			AssetFileDownloadInspectOperation taskPending = null;
			nodePending = m_PendingList.First;
			// The task's Start is not called here. ResourceDownloader starts the transfer, and the
			// task itself is only updated in the running sweep.
			for (; runningCount < m_IntercurrentCount && nodePending != null; nodePending = nodePendingNext)
			{
				runningCount++;
				nodePendingNext = nodePending.Next;
				taskPending = nodePending.Value;
				if (taskPending != null) {
					// URL encoding applies only to .zip names and is on unless the setting turns
					// it off. An empty encoded result falls back to the raw URL.
					bool isUrlEncode = SettingManager.Instance.GetValue<bool>("haixinIsUrlEncoded", true);
					string url = m_DownloadUrl + taskPending.AssetFileItem.name;
					if (isUrlEncode && taskPending.AssetFileItem.name.EndsWith(".zip")) {
						string newUrl = IOSToUnity.HXUrlEncode(url);
						url = string.IsNullOrEmpty (newUrl) ? url : newUrl;
					}

					var temporaryPath = m_TemporaryPath + taskPending.AssetFileItem.name + "-" + taskPending.AssetFileItem.hash;
					var installPath = m_InstallPath + taskPending.AssetFileItem.name + "-" + taskPending.AssetFileItem.hash;

					ResourceDownloader.Instance.DownloadFileInternal (taskPending.AssetFileItem, url, temporaryPath, installPath, m_Timeout, m_KeepAlive);
					nodePending.List.Remove(nodePending);
					m_RunningList.AddLast(nodePending);
				}
			}

			// Every m_CalcSpeedPeriod seconds, the size gained since the last sample is scaled to
			// a per-second rate and averaged half-and-half with the previous speed. For example,
			// with a period of 0.2, 1000 new bytes give 5000, and a previous speed of 3000 becomes
			// 4000.
			m_CalcSpeedTimer += Time.deltaTime;
			if (m_CalcSpeedTimer >= m_CalcSpeedPeriod) {
				long lastDownloadSize = DownloadSize;
				// Clamped at zero because DownloadSize can fall when a retried task leaves the
				// running list.
				float speed = Mathf.Max ((lastDownloadSize - m_LastCalcSpeedDownloadSize) / m_CalcSpeedPeriod, 0);
				m_DownloadSpeed = m_DownloadSpeed * 0.5f + speed * 0.5f;
				m_LastCalcSpeedDownloadSize = lastDownloadSize;
				if (m_DownloadSpeed < m_LowSpeedThreshold) {
					// Adds the real elapsed sample time. With 0.2 s samples, about 30 slow samples
					// in a row reach the 6 s limit below.
					m_LowSpeedDuration += m_CalcSpeedTimer;
				} else {
					m_LowSpeedDuration = 0;
				}
				m_CalcSpeedTimer = 0;
			}

			// After six seconds of low speed, no new download starts while one is already running;
			// running downloads are not stopped. The full cap returns as soon as a fast sample
			// resets the duration.
			if (m_LowSpeedDuration >= 6) {
				m_IntercurrentCount = 1;
			} else {
				m_IntercurrentCount = m_MaxIntercurrentCount;
			}

			// Running downloads are stopped before the joined error is built, so an early stop
			// doesn't leave transfers going.
			if (m_EarlyStop && m_FailedList.Count > 0) {
				RequestStopInternal ();
				m_Error = FindError ();
				return false;
			}

			if (m_RunningList.Count <= 0 && m_PendingList.Count <= 0) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// True as soon as a stop is requested, even before Update has stopped the running
		/// downloads.
		/// </summary>
		public override bool IsDone()
		{
			return m_ShouldStop 
				|| (m_EarlyStop && m_FailedList.Count >0) 
				|| (m_RunningList.Count <= 0 && m_PendingList.Count <= 0);
		}

		/// <summary>
		/// Only sets a flag. The next Update stops the running downloads and reports "Stop".
		/// </summary>
		public void RequestStop() {
			m_ShouldStop = true;
		}

		/// <summary>
		/// Asks ResourceDownloader to stop each running download by file name. Nodes stay in their
		/// lists.
		/// </summary>
		private void RequestStopInternal() {
			var inst = ResourceDownloader.Instance;
			LinkedListNode<AssetFileDownloadInspectOperation> nodeRunning = null;
			LinkedListNode<AssetFileDownloadInspectOperation> nodeRunningNext = null;
			AssetFileDownloadInspectOperation taskRunning = null;
			nodeRunning = m_RunningList.First;
			for (; nodeRunning != null; nodeRunning = nodeRunningNext)
			{
				nodeRunningNext = nodeRunning.Next;
				taskRunning = nodeRunning.Value;
				if (taskRunning != null) {
					inst.StopDownload (taskRunning.AssetFileItem.name);
				}
			}
		}

		/// <summary>
		/// Writes a header and then one line per failed download, in failure order.
		/// </summary>
		private string FindError() {
			StringBuilder sb = StringBuilderCache.Acquire ();
			sb.Append ("Fail to download\n");
			AssetFileDownloadInspectOperation task = null;
			LinkedListNode<AssetFileDownloadInspectOperation> nodeFailedNext = null;
			LinkedListNode<AssetFileDownloadInspectOperation> node = null;
			node = m_FailedList.First;
			for (; node != null; node = nodeFailedNext) {
				nodeFailedNext = node.Next;
				task = node.Value;
				sb.Append (task.Error);
				sb.Append ("\n");
			}

			return StringBuilderCache.GetStringAndRelease (sb);
		}
	}


	/// <summary>
	/// Downloads named files over HTTP with AssetHttpDownloadOperationV1, one at a time by default.
	/// Failed files are retried after the current queue drains.
	/// </summary>
	public class AssetMultiHttpDownloadOperation: AssetLoadOperation
	{
		public struct FileItem
		{
			public string fileName;
			public int fileSize;
			public bool asyn;
		}

		protected string m_TemporaryPath;
		protected string m_TemporarySuffix;
		protected string m_InstallPath;
		protected string m_InstallSuffix;
		protected string m_DownloadUrl;
		protected bool m_IsOverride;
		protected bool m_IsEarlyStop;
		/// <summary>
		/// A failed task whose reloadnum is below this is kept for another attempt. This class
		/// never changes reloadnum.
		/// </summary>
		public int ReloadMax = 3;
		protected string m_Error;

		protected int m_MaxIntercurrentCount = 1;
		protected bool m_IsDebug = true;
		private long m_LastDownloadSize;

		private LinkedList<AssetHttpDownloadOperationV1> m_PendingList = new LinkedList<AssetHttpDownloadOperationV1>();
		private LinkedList<AssetHttpDownloadOperationV1> m_DownloadingList = new LinkedList<AssetHttpDownloadOperationV1>();
		private LinkedList<AssetHttpDownloadOperationV1> m_FinishedList = new LinkedList<AssetHttpDownloadOperationV1>();
		private LinkedList<AssetHttpDownloadOperationV1> m_FailedList = new LinkedList<AssetHttpDownloadOperationV1>();

		private List<FileItem> m_FileList = new List<FileItem>();
		protected long m_TotalFileSize;

		protected int m_Timeout = 1000 * 5;
		private bool m_ShouldStop;

		public AssetMultiHttpDownloadOperation(string temporaryPath, string temporarySuffix, string installPath, string installSuffix, string url = "", bool isOverride = false, bool isEarlyStop = false) {
			m_TemporaryPath = temporaryPath;
			m_TemporarySuffix = temporarySuffix;
			m_InstallPath = installPath;
			m_InstallSuffix = installSuffix;
			m_DownloadUrl = url;
			m_IsOverride = isOverride;
			m_IsEarlyStop = isEarlyStop;
			m_ShouldStop = false;
		}

		public string Error {
			get { return m_Error; }
		}

		public int MaxIntercurrentCount {
			get { return m_MaxIntercurrentCount; }
			set { m_MaxIntercurrentCount = value; }
		}

		public bool Debug {
			set { m_IsDebug = value; }
		}

		public long DownloadSize {
			get {
				long loadedSize = 0;

				foreach (var task in m_FinishedList) {
					loadedSize += task.DownloadSize;
				}
				foreach (var task in m_DownloadingList) {
					loadedSize += task.DownloadSize;
				}
				return loadedSize + m_LastDownloadSize;
			}
		}

		public long TotalFileSize {
			get { return m_TotalFileSize; }
		}

		public int Timeout {
			get { return m_Timeout; }
			set { m_Timeout = value; }
		}

		public void AddFile(FileItem fileItem) {
			m_TotalFileSize += fileItem.fileSize;
			m_FileList.Add (fileItem);
		}

		/// <summary>
		/// Installed files are checked at installPath/fileName plus the install suffix; they add to
		/// m_LastDownloadSize and get no task. If Settings has no instance, URL encoding stays on.
		/// </summary>
		public void Start() {
			foreach(FileItem item in m_FileList) 
			{
				bool isUrlEncode = true;

				Settings st = Settings.Instance;
				if (st != null) {
					isUrlEncode = st.Get<bool> ("haixinIsUrlEncoded", true);
				}

				string dlUrl = null;
				if (isUrlEncode && item.fileName.EndsWith(".zip")) {
					dlUrl = m_DownloadUrl + item.fileName;
					string newDlUrl = IOSToUnity.HXUrlEncode (dlUrl);
					dlUrl = newDlUrl.Length <= 0 ? dlUrl : newDlUrl;
					UnityEngine.Debug.Log ("下载url：" + dlUrl);
				} else {
					dlUrl = m_DownloadUrl + item.fileName;
				}

				var pathTemp = m_TemporaryPath + "/" + item.fileName + m_TemporarySuffix;
				var pathInstalled = m_InstallPath + "/" + item.fileName + m_InstallSuffix;
				if (File.Exists (pathInstalled)) {
					m_LastDownloadSize += item.fileSize;
				} else {
					var operation = new AssetHttpDownloadOperationV1 (dlUrl, pathTemp, pathInstalled, m_IsOverride, m_Timeout);

					m_PendingList.AddLast (operation);
				}
			}
		}

		/// <summary>
		/// A requested stop wins over everything else. Otherwise the downloading list is swept,
		/// pending tasks are promoted, and failed ones are recycled once the queue is empty.
		/// </summary>
		public override bool Update() {
			if (m_ShouldStop) {
				_RequestStop ();
				m_Error = "Stop";
				return false;
			}

			LinkedListNode<AssetHttpDownloadOperationV1> node = null;
			LinkedListNode<AssetHttpDownloadOperationV1> nodeNext = null;
			int runningCount = 0;
			node = m_DownloadingList.First;

			for (; node != null; node = nodeNext)
			{
				runningCount++;
				nodeNext = node.Next;
				AssetHttpDownloadOperationV1 task = node.Value;
				if (task != null)
				{
					task.Update();

					if (!string.IsNullOrEmpty(task.Error))
					{
						if (m_IsDebug) {
							UnityEngine.Debug.Log ("[AssetMultiHttpDownloadOperation] Update: Error when load " + task.DownloadUrl + " - " + task.Error);
						}

						node.List.Remove(node);
						// Below ReloadMax, the node goes to the front of m_FailedList for a later
						// retry. Otherwise it leaves every list: its error becomes Error,
						// GetDialog and DelDir are called, and the other files keep downloading.
						if (task.reloadnum < ReloadMax) {
							m_FailedList.AddFirst (node);
						} else {
							m_Error = task.Error;
							UnityEngine.Debug.Log ("Error 丢弃");
							IOSToUnity.GetDialog ("网络波动异常,请退出重新进入");
							FileHelper.Instance.DelDir ();
						}
						continue;
					}

					if (task.IsDone())
					{
						node.List.Remove(node);
						m_FinishedList.AddLast(node);
						continue;
					}

				}
			}
			runningCount = m_DownloadingList.Count;
			LinkedListNode<AssetHttpDownloadOperationV1> nodePending = null;
			AssetHttpDownloadOperationV1 taskPending = null;
			nodePending = m_PendingList.First;

			while (runningCount < m_MaxIntercurrentCount && nodePending != null)
			{
				runningCount++;
				var nodePendingNext = nodePending.Next;
				taskPending = nodePending.Value;
				if (taskPending != null) {
					// Gets the slot number this task took in the current call. The count starts
					// one above the number already downloading.
					taskPending.ThreadSleep = runningCount;
					taskPending.Start ();
					nodePending.List.Remove(nodePending);
					m_DownloadingList.AddLast(nodePending);
				}
				nodePending = nodePendingNext;
			}

			// Failed tasks wait until nothing is downloading or pending; then ResDownload
			// re-queues them and true keeps polling alive. For example, if the second of three
			// files fails, the other two finish first, then the second restarts on the next
			// Update.
			if (m_DownloadingList.Count <= 0 && m_PendingList.Count <= 0) {
				if (m_FailedList.Count > 0) {
					ResDownload ();
				} else {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Each failure was added at the front of the failed list, and each is moved to the front
		/// of pending here, so the two reversals cancel out. Failures A then B give failed [B, A]
		/// and pending [A, B].
		/// </summary>
		private void ResDownload(){
			LinkedListNode<AssetHttpDownloadOperationV1> nodeFailed = null;
			AssetHttpDownloadOperationV1 taskFailed = null;
			nodeFailed = m_FailedList.First;

			while (nodeFailed != null)
			{
				var nodeFailedNext = nodeFailed.Next;
				taskFailed = nodeFailed.Value;
				if (taskFailed.reloadnum < ReloadMax) {
					nodeFailed.List.Remove(nodeFailed);
					m_PendingList.AddFirst(nodeFailed);
				} else {
					UnityEngine.Debug.Log ("Error 丢弃");
				}
				nodeFailed = nodeFailedNext;
			}
		}

		/// <summary>
		/// Failed tasks waiting for a retry are not counted here.
		/// </summary>
		public override bool IsDone() {
			if (m_ShouldStop) {
				return true;
			}

			return m_DownloadingList.Count <= 0 && m_PendingList.Count <= 0;
		}

		public void RequestStop() {
			m_ShouldStop = true;
		}

		/// <summary>
		/// Only downloading tasks are asked to stop. Pending tasks are never started because every
		/// later Update returns false.
		/// </summary>
		private void _RequestStop() {
			LinkedListNode<AssetHttpDownloadOperationV1> node = m_DownloadingList.First;
			LinkedListNode<AssetHttpDownloadOperationV1> nodeNext = null;
			AssetHttpDownloadOperationV1 task = null;
			for (; node != null; node = nodeNext)
			{
				nodeNext = node.Next;
				task = node.Value;
				if (task != null) {
					task.RequestStop ();
				}
			}
		}
	}
}

/*
 * The single-manifest operation loads a version file through FileHelper and parses it as JSON. It
 * keeps the items of its group that willLoad accepts, then runs one multi-bundle load for them.
 * After Start, Update must be called each frame until IsDone. The multi-manifest operation starts
 * one such operation per version file and advances them together. It averages their progress,
 * merges their bundles and finishes as soon as any of them reports an error.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Zenlarel
{
	// Loads the bundles of one group (e.g. "lua") that a version file (AssetVersionList JSON) lists.
	public class AssetLoadAssetBundlesWithManifestOperation : AssetLoadOperation
	{
		/// <summary>
		/// Optional filter on bundle names; null loads every item of the group. It is read only
		/// when Update parses the version file.
		/// </summary>
		public Func<string, bool> willLoad;

		readonly string m_VersionFileName;
		readonly string m_Group;
		AssetLoadFileOperation m_FileOperation;
		AssetLoadMultiAssetBundlesOperation m_BundlesOperation;
		string m_Error;
		bool m_Started;

		public AssetLoadAssetBundlesWithManifestOperation(string versionFileName, string group)
		{
			m_VersionFileName = versionFileName;
			m_Group = group;
		}

		public string Error { get { return m_Error; } }

		public float Progress
		{
			get
			{
				// Progress is 0 while the version file loads, then follows the bundle load; an
				// error sets it to 1.
				if (m_BundlesOperation != null) return m_BundlesOperation.IsDone() ? 1f : m_BundlesOperation.Progress;
				return m_Error != null ? 1f : 0f;
			}
		}

		public Dictionary<string, AssetBundle> LoadedAssetBundles
		{
			// Until the bundle load exists, each call returns a new empty dictionary.
			get { return m_BundlesOperation != null ? m_BundlesOperation.LoadedAssetBundles : new Dictionary<string, AssetBundle>(); }
		}

		public void Start()
		{
			m_Started = true;
			m_FileOperation = FileHelper.Instance.LoadFile(m_VersionFileName);
		}

		public override bool Update()
		{
			// Called before Start, Update returns false and does nothing, although IsDone is still
			// false.
			if (!m_Started || IsDone())
				return false;
			if (m_BundlesOperation == null)
			{
				if (!m_FileOperation.IsDone())
					return true;
				// A file error ends the operation at once, because a non-null m_Error makes IsDone
				// true.
				if (!string.IsNullOrEmpty(m_FileOperation.Error))
				{
					m_Error = m_FileOperation.Error;
					return false;
				}
				AssetVersionList versionList = null;
				try
				{
					versionList = JsonUtility.FromJson<AssetVersionList>(m_FileOperation.WWW.text);
				}
				catch (Exception e)
				{
					// Parse failures end the operation the same way, with the file name in the
					// message.
					m_Error = "invalid version file " + m_VersionFileName + ": " + e.Message;
					return false;
				}
				List<string> names = new List<string>();
				foreach (AssetVersionItem item in versionList.items)
				{
					// An item is kept only when its group matches exactly and the filter, if any,
					// accepts its name.
					if (item.group_ == m_Group && (willLoad == null || willLoad(item.name)))
						names.Add(item.name);
				}
				// The third argument is true only for the "lua" group when
				// GameSettings.LuaEncryptMode is set.
				m_BundlesOperation = new AssetLoadMultiAssetBundlesOperation(names, 10, m_Group == "lua" && GameSettings.LuaEncryptMode);
				m_BundlesOperation.Start();
			}
			// Runs in the same Update that created the bundle load, so the first step starts
			// without waiting a frame.
			m_BundlesOperation.Update();
			if (m_BundlesOperation.IsDone() && !string.IsNullOrEmpty(m_BundlesOperation.Error))
				m_Error = m_BundlesOperation.Error;
			return !IsDone();
		}

		public override bool IsDone()
		{
			return m_Error != null || (m_BundlesOperation != null && m_BundlesOperation.IsDone());
		}
	}

	// Loads the bundles of one group listed in several version files, one manifest operation each.
	public class AssetLoadAssetBundlesWithMultiManifestsOperation : AssetLoadOperation
	{
		public Func<string, bool> WillLoad;

		readonly List<AssetLoadAssetBundlesWithManifestOperation> m_Operations = new List<AssetLoadAssetBundlesWithManifestOperation>();
		readonly string[] m_ManifestNames;
		readonly string m_Group;

		public AssetLoadAssetBundlesWithMultiManifestsOperation(string[] manifestNames, string group)
		{
			// A null list means no operations, so Progress is 1 and IsDone is true right after
			// Start.
			m_ManifestNames = manifestNames ?? new string[0];
			m_Group = group;
		}

		public string Error
		{
			get
			{
				foreach (var op in m_Operations)
					if (!string.IsNullOrEmpty(op.Error)) return op.Error;
				return null;
			}
		}

		public float Progress
		{
			get
			{
				// Averages the operations' progress: two operations at 0.5 and 1 give 0.75.
				if (m_Operations.Count == 0) return 1f;
				float sum = 0;
				foreach (var op in m_Operations) sum += op.Progress;
				return sum / m_Operations.Count;
			}
		}

		public Dictionary<string, AssetBundle> LoadedAssetBundles
		{
			get
			{
				Dictionary<string, AssetBundle> all = new Dictionary<string, AssetBundle>();
				foreach (var op in m_Operations)
					foreach (var kv in op.LoadedAssetBundles) all[kv.Key] = kv.Value;
				return all;
			}
		}

		public void Start()
		{
			foreach (string name in m_ManifestNames)
			{
				var op = new AssetLoadAssetBundlesWithManifestOperation(name, m_Group);
				// WillLoad is copied at Start, so changing it later does not reach operations
				// already running.
				op.willLoad = WillLoad;
				op.Start();
				m_Operations.Add(op);
			}
		}

		public override bool Update()
		{
			foreach (var op in m_Operations) op.Update();
			return !IsDone();
		}

		public override bool IsDone()
		{
			// Any single error finishes the whole operation, without waiting for the remaining
			// manifests.
			if (Error != null) return true;
			foreach (var op in m_Operations)
				if (!op.IsDone()) return false;
			return true;
		}
	}
}

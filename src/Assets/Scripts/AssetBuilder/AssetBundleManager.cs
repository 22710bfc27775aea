/**
 * AssetBundleManager
 * ************/

using UnityEngine;
using System;
using System.Collections.Generic;

namespace Zenlarel
{
    /// <summary>
    /// 已加载的资源包及其引用计数
    /// </summary>
    public class LoadedAssetBundle
    {
        /// <summary>
        /// Loads asset bundles through per-bundle load operations, tracks each loaded bundle with a
        /// reference count, and reports results by polling or by callbacks. A request counts a
        /// reference on the bundle and on every dependency the manifest lists. Each bundle is then
        /// loaded, still loading with a separate pending count, or failed with an error that is
        /// kept and never retried. Each Update moves finished loads into the loaded or error
        /// tables, fires callbacks whose bundle and dependencies are ready or have an error, then
        /// advances the asset and level operations.
        /// </summary>
        public AssetBundle m_AssetBundle;
        /// <summary>
        /// Starts at 1 in the constructor; Update overwrites it with the references counted while
        /// the bundle was loading.
        /// </summary>
        public int m_ReferencedCount;

        public LoadedAssetBundle(AssetBundle assetBundle)
        {
            m_AssetBundle = assetBundle;
            m_ReferencedCount = 1;
        }
    }

    /// <summary>
    /// 资源包管理：按名字加载资源包（先找下载的资源目录，再找内置目录），引用计数，每帧驱动加载操作
    /// </summary>
    public class AssetBundleManager : MonoBehaviour
    {
        private static AssetBundleManager s_Instance;

        private AssetBundleManifest m_AssetBundleManifest;
        private Dictionary<string, LoadedAssetBundle> m_LoadedAssetBundles = new Dictionary<string, LoadedAssetBundle>();
        /// <summary>
        /// Loads still running, keyed by bundle name.
        /// </summary>
        private Dictionary<string, AssetLoadAssetBundleOperation> m_DownloadingOperations = new Dictionary<string, AssetLoadAssetBundleOperation>();
        /// <summary>
        /// Requests counted during each load; the count is copied into the LoadedAssetBundle when
        /// the load finishes.
        /// </summary>
        private Dictionary<string, int> m_DownloadingReferences = new Dictionary<string, int>();
        /// <summary>
        /// Entries here are never removed, so later requests for a failed name get the same error
        /// without a new attempt.
        /// </summary>
        private Dictionary<string, string> m_DownloadingErrors = new Dictionary<string, string>();
        /// <summary>
        /// Callbacks waiting for a bundle and its dependencies; Update fires them and removes them.
        /// </summary>
        private Dictionary<string, List<Action<AssetBundle, string>>> m_Callbacks = new Dictionary<string, List<Action<AssetBundle, string>>>();
        /// <summary>
        /// Asset and level operations advanced each frame until their Update returns false.
        /// </summary>
        private List<AssetBundleLoadOperation> m_InProgressOperations = new List<AssetBundleLoadOperation>();

        public static AssetBundleManager Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    // Created on first access, on a GameObject kept across scene loads.
                    GameObject go = new GameObject("AssetBundleManager");
                    DontDestroyOnLoad(go);
                    s_Instance = go.AddComponent<AssetBundleManager>();
                }
                return s_Instance;
            }
        }

        public AssetBundleManifest AssetBundleManifestObject
        {
            get { return m_AssetBundleManifest; }
            set { m_AssetBundleManifest = value; }
        }

        /// <summary>
        /// 资源包（及其依赖）都已加载时返回它；加载出错时 error 不为空
        /// </summary>
        public LoadedAssetBundle GetLoadedAssetBundle(string assetBundleName, out string error)
        {
            // An error on the bundle itself wins over any loaded state.
            if (m_DownloadingErrors.TryGetValue(assetBundleName, out error))
                return null;

            LoadedAssetBundle bundle = null;
            m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle);
            if (bundle == null)
                return null;

            // Without a manifest, dependencies are not checked. With one, a dependency's error is
            // passed out, while a dependency that is still loading gives null with no error, so
            // the caller keeps polling.
            if (m_AssetBundleManifest != null)
            {
                foreach (string dependency in m_AssetBundleManifest.GetAllDependencies(assetBundleName))
                {
                    if (m_DownloadingErrors.TryGetValue(dependency, out error))
                        return null;
                    if (!m_LoadedAssetBundles.ContainsKey(dependency))
                        return null;
                }
            }
            return bundle;
        }

        /// <summary>
        /// Returns the manager's own error table, not a copy, so callers see later errors and any
        /// change they make affects the manager.
        /// </summary>
        public Dictionary<string, string> GetErrorAbsWithAsny()
        {
            return m_DownloadingErrors;
        }

        public AssetBundleLoadAssetOperation LoadAssetAsync(string assetBundleName, string assetName, Type type)
        {
            // Requests the bundle and its dependencies, adding a reference to each, before the
            // operation is created.
            LoadAssetBundle(assetBundleName);
            // A request for the AssetBundleManifest type gets the manifest operation; any other
            // type gets the full asset operation.
            AssetBundleLoadAssetOperation operation = type == typeof(AssetBundleManifest)
                ? new AssetBundleLoadManifestOperation(assetBundleName, assetName, type)
                : new AssetBundleLoadAssetOperationFull(assetBundleName, assetName, type);
            m_InProgressOperations.Add(operation);
            return operation;
        }

        public AssetBundleLoadOperation LoadLevelAsync(string assetBundleName, string levelName, bool isAdditive)
        {
            LoadAssetBundle(assetBundleName);
            AssetBundleLoadOperation operation = new AssetBundleLoadLevelOperation(assetBundleName, levelName, isAdditive);
            m_InProgressOperations.Add(operation);
            return operation;
        }

        public void LoadAssetBundleAsync(string assetBundleName, Action<AssetBundle, string> onFinish)
        {
            // References are added even when the result is returned at once.
            LoadAssetBundle(assetBundleName);
            string error;
            LoadedAssetBundle bundle = GetLoadedAssetBundle(assetBundleName, out error);
            // If the bundle is already loaded or has failed, the callback runs now, synchronously.
            // Otherwise it waits in m_Callbacks for Update.
            if (bundle != null || !string.IsNullOrEmpty(error))
            {
                onFinish(bundle != null ? bundle.m_AssetBundle : null, error);
                return;
            }
            List<Action<AssetBundle, string>> callbacks;
            if (!m_Callbacks.TryGetValue(assetBundleName, out callbacks))
            {
                callbacks = new List<Action<AssetBundle, string>>();
                m_Callbacks.Add(assetBundleName, callbacks);
            }
            callbacks.Add(onFinish);
        }

        public void UnloadAssetBundle(string assetBundleName, bool unloadAllLoadedObjects)
        {
            LoadedAssetBundle bundle;
            if (!m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle))
                return;
            // Only the named bundle is decremented; dependencies counted by LoadAssetBundle keep
            // their references. A name that is still loading or not loaded is ignored.
            if (--bundle.m_ReferencedCount <= 0)
            {
                bundle.m_AssetBundle.Unload(unloadAllLoadedObjects);
                m_LoadedAssetBundles.Remove(assetBundleName);
            }
        }

        public void UnloadAll()
        {
            // Unload(false) keeps objects already taken from the bundles. Reference counts are
            // ignored, and in-progress loads, errors and callbacks are left untouched.
            foreach (var kvp in m_LoadedAssetBundles)
            {
                kvp.Value.m_AssetBundle.Unload(false);
            }
            m_LoadedAssetBundles.Clear();
        }

        public void PrintLoadedAssetBundles()
        {
            foreach (var kvp in m_LoadedAssetBundles)
            {
                Debug.Log("[AssetBundleManager] loaded " + kvp.Key + " (references: " + kvp.Value.m_ReferencedCount + ")");
            }
        }

        private void LoadAssetBundle(string assetBundleName)
        {
            LoadAssetBundleInternal(assetBundleName);
            if (m_AssetBundleManifest != null)
            {
                // Unity's GetAllDependencies returns direct and indirect dependencies, each
                // counted once per request.
                foreach (string dependency in m_AssetBundleManifest.GetAllDependencies(assetBundleName))
                {
                    LoadAssetBundleInternal(dependency);
                }
            }
        }

        private void LoadAssetBundleInternal(string assetBundleName)
        {
            LoadedAssetBundle bundle;
            // Three cases come before a new load: an already loaded bundle gains a reference, one
            // already loading gains a pending reference, and a failed one is skipped.
            if (m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle))
            {
                bundle.m_ReferencedCount++;
                return;
            }
            if (m_DownloadingOperations.ContainsKey(assetBundleName))
            {
                m_DownloadingReferences[assetBundleName]++;
                return;
            }
            if (m_DownloadingErrors.ContainsKey(assetBundleName))
                return;

            // Each load receives the current manifest and the encrypt mode from settings.
            var operation = new AssetLoadAssetBundleOperation(assetBundleName, m_AssetBundleManifest, SettingManager.Instance.assetBundleEncryptMode);
            operation.AddSearchPath(GameSettings.MainResourcePath);
            operation.AddSearchPath(GameSettings.ModuleResourcePath);
            operation.Start();
            m_DownloadingOperations.Add(assetBundleName, operation);
            m_DownloadingReferences.Add(assetBundleName, 1);
        }

        void Update()
        {
            // Finished names are collected first because the dictionary cannot change while it is
            // being enumerated.
            var finished = new List<string>();
            foreach (var kvp in m_DownloadingOperations)
            {
                AssetLoadAssetBundleOperation operation = kvp.Value;
                operation.Update();
                // An error takes priority over completion.
                if (!string.IsNullOrEmpty(operation.Error))
                {
                    m_DownloadingErrors[kvp.Key] = operation.Error;
                    finished.Add(kvp.Key);
                }
                else if (operation.IsDone())
                {
                    // A load that finishes without a bundle becomes an error, for example "ui is
                    // not a valid asset bundle." for ui. Otherwise the pending count carries over,
                    // so three requests made during loading give m_ReferencedCount 3.
                    if (operation.AssetBundle == null)
                        m_DownloadingErrors[kvp.Key] = string.Format("{0} is not a valid asset bundle.", kvp.Key);
                    else
                        m_LoadedAssetBundles[kvp.Key] = new LoadedAssetBundle(operation.AssetBundle) { m_ReferencedCount = m_DownloadingReferences[kvp.Key] };
                    finished.Add(kvp.Key);
                }
            }
            foreach (string name in finished)
            {
                // Each finished operation is disposed and its pending count is dropped.
                m_DownloadingOperations[name].Dispose();
                m_DownloadingOperations.Remove(name);
                m_DownloadingReferences.Remove(name);
            }
            // The keys are copied because callbacks run inside this loop and may queue new
            // requests. A bundle whose dependencies are still loading stays queued.
            foreach (string name in new List<string>(m_Callbacks.Keys))
            {
                string error;
                LoadedAssetBundle bundle = GetLoadedAssetBundle(name, out error);
                List<Action<AssetBundle, string>> callbacks;
                if ((bundle != null || !string.IsNullOrEmpty(error)) && m_Callbacks.TryGetValue(name, out callbacks))
                {
                    m_Callbacks.Remove(name);
                    foreach (var callback in callbacks)
                        callback(bundle != null ? bundle.m_AssetBundle : null, error);
                }
            }

            // The index advances only when the operation stays, so a removal does not skip the
            // next one. Operations added during the loop are also updated this frame.
            for (int i = 0; i < m_InProgressOperations.Count;)
            {
                if (!m_InProgressOperations[i].Update())
                    m_InProgressOperations.RemoveAt(i);
                else
                    i++;
            }
        }
    }
}

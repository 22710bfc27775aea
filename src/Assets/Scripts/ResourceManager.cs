/*
 * Loads assets, scenes and textures, either from Resources or from asset bundles through
 * AssetBundleManager. Public methods start coroutines that yield on the load operation, then pass
 * the asset or an error string to onFinish. When GameSettings.SimulateAssetBundleInResources is
 * on, bundle asset loads are tried in Resources first, and scenes load by name through
 * SceneManager.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;

using UnityEngine.SceneManagement;

using Zenlarel;

public class ResourceManager : Module
{
	public static ResourceManager Instance {
		get { return AppFacade.Instance.GetModule<ResourceManager>(); }
	}

	/// <summary>
	/// Synchronous; returns null when Resources has no asset at that path.
	/// </summary>
	public UnityEngine.Object LoadAsset(string assetName)
	{
		var obj = Resources.Load(assetName);
		if (obj != null) {
			return obj;
		}
		return null;
	}

	public void LoadAssetAsync(string assetName, System.Action<UnityEngine.Object> onFinish)
	{
		// A missing asset is logged as a warning, but onFinish is still called, with null.
		StartCoroutine(DoLoadAssetAsync(assetName, (prefab) => {
			if(prefab == null) {
				UnityEngine.Debug.LogWarning("[ResourceManager] LoadAssetAsync : missing asset " + assetName);
			}
			onFinish.Invoke(prefab);
		}));
	}

	public void LoadAssetAsync(string assetName, string assetBundleName, Type type, System.Action<UnityEngine.Object, string> onFinish)
	{
		if (GameSettings.SimulateAssetBundleInResources) {
			// Maps a bundle asset to a Resources path: bundle ui and asset Login give
			// PrefabsInBundles/ui/Login. On a miss, after the inner load has logged its warning,
			// the request falls back to the real bundle.
			var fname = "PrefabsInBundles/"+assetBundleName+"/"+assetName;
			LoadAssetAsync(fname, (prefab) => {
				if(prefab == null) {
					StartCoroutine(DoLoadAssetAsync(assetName, assetBundleName, type, onFinish));
				} else {
					onFinish(prefab, null);
				}
			});
		} else {
			StartCoroutine(DoLoadAssetAsync(assetName, assetBundleName, type, onFinish));	
		}
	}

	/// <summary>
	/// Loads the level in assetBundle or Resources. Set levelName and assetBundleName the same as the bundle name when SimulateAssetBundleInResources is true. 
	/// </summary>
	public void LoadLevelAsync(string levelName, string assetBundleName, bool isAdditive, System.Action<string> onFinish)
	{
		// In simulation assetBundleName is ignored, and levelName goes straight to SceneManager as
		// a scene name.
		if(GameSettings.SimulateAssetBundleInResources) {
			StartCoroutine(DoLoadLevelAsync(levelName, isAdditive, onFinish));
		} else {
			StartCoroutine(DoLoadLevelAsync(levelName, assetBundleName, isAdditive, onFinish));
		}
	}

	/// <summary>
	/// Returns the bundle operation without starting a coroutine, so the caller must yield on it.
	/// This overload never uses simulation.
	/// </summary>
	public AssetBundleLoadOperation LoadLevelAsync(string levelName, string assetBundleName, bool isAdditive)
	{
		return AssetBundleManager.Instance.LoadLevelAsync(assetBundleName, levelName, isAdditive);
	}
		
	public void UnloadUnusedAssetsAsync(System.Action onFinish = null)
	{
		StartCoroutine(DoUnloadUnsedAssetsAsync(onFinish));
	}

	/// <summary>
	/// load from streaming assets
	/// </summary>
	/// <param name="path">streamingAssetRelativePath</param>
	/// <param name="onFinish">On finish.</param>
	public void LoadTextureAsync(string path, System.Action<Texture2D> onFinish) {
		StartCoroutine(DoLoadTextureAsync(path, onFinish));
	}

	IEnumerator DoLoadTextureAsync(string path, System.Action<Texture2D> onFinish) {
		var request = FileHelper.Instance.LoadTextureAsync(path);

		yield return request;

		// On error onFinish gets null, and request.Texture is never read.
		if (!string.IsNullOrEmpty(request.Error)) {
			Debug.Log("[ResourceManager] DoLoadTextureAsync: an error encountered - " + request.Error);

			onFinish(null);

			yield break;
		}

		onFinish (request.Texture);
	}

	IEnumerator DoLoadAssetAsync(string assetName, System.Action<UnityEngine.Object> onFinish)
	{
		ResourceRequest loadRequest = Resources.LoadAsync(assetName);
		yield return loadRequest;
		onFinish.Invoke(loadRequest.asset);
	}

	IEnumerator DoLoadAssetAsync(string assetName, string bundleName, Type type, System.Action<UnityEngine.Object, string> onFinish)
	{
		AssetBundleLoadAssetOperation request = AssetBundleManager.Instance.LoadAssetAsync(bundleName, assetName, type);
		yield return request;

		UnityEngine.Object prefab = null;
		string error = null;
		// A null request reports NotFound, and an error string is passed through. Otherwise, once
		// the request is done, the asset is fetched; a missing asset gives a null prefab and a
		// warning.
		if(request == null) {
			error = "NotFound";
		} else {
			if(!string.IsNullOrEmpty(request.Error)) {
				Debug.Log("[ResourceManager] DoLoadAssetAsync: error - " + request.Error);
				error = request.Error;
			} else {
				if (request.IsDone()) {
					prefab = request.GetAsset<UnityEngine.Object>();
					error = request.Error;
					if(prefab == null) {
						Debug.LogWarning("[ResourceManager] DoLoadAssetAsync: no asset " + assetName + " in bundle " + bundleName);
					}
				}
			}
		}
		onFinish.Invoke(prefab, error);
	}

	IEnumerator DoLoadLevelAsync(string levelName, string bundleName, bool isAdditive, System.Action<string> onFinish)
	{
		AssetBundleLoadOperation request = AssetBundleManager.Instance.LoadLevelAsync(bundleName, levelName, isAdditive);
		yield return request;

		if(!string.IsNullOrEmpty(request.Error)) {
			Debug.Log("[ResourceManager] DoLoadLevelAsync: fail to load level " + levelName + ", error - " + request.Error);
		}
		// onFinish receives the bundle error, where null or empty means success.
		onFinish(request.Error);
	}

	IEnumerator DoLoadLevelAsync(string levelName, bool isAdditive, System.Action<string> onFinish)
	{
		AsyncOperation request = null;
		if(isAdditive) {
			request = SceneManager.LoadSceneAsync(levelName, LoadSceneMode.Additive);
		} else {
			request = SceneManager.LoadSceneAsync(levelName);
		}
		yield return request;
		// Reports NotFound when LoadSceneAsync returned no operation, otherwise null for success.
		onFinish(request == null ? "NotFound" : null);
	}

	IEnumerator DoUnloadUnsedAssetsAsync(System.Action onFinish) {
		// onFinish is optional and runs only after unloading completes.
		yield return Resources.UnloadUnusedAssets ();
		if (onFinish != null) {
			onFinish ();
		}
	}
}

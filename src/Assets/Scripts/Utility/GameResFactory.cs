/*
 * Gives Lua scripts an entry point for loading assets, scenes, textures and asset bundles. Most
 * calls go to the ResourceManager module and are checked first by CheckValid; the bundle calls go
 * straight to the AssetBundleManager singleton and skip that check. Each callback variant wraps
 * the LuaFunction in a C# delegate that forwards the load result or error back to Lua.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public class GameResFactory {

	private static GameResFactory instance = null;
	internal ResourceManager mResManager;
	public GameResFactory(){}

	/// <summary>
	/// The instance is created lazily, and the ResourceManager is looked up only once, at that
	/// moment. If that lookup yields null, the field stays null for this instance and every
	/// manager-backed call only logs a warning.
	/// </summary>
	public static GameResFactory Instance {
		get {
			if (instance == null) {
				instance = new GameResFactory ();
				instance.mResManager = AppFacade.Instance.GetModule<ResourceManager> ();
			}
			return instance;
		}
	}

	public Object LoadAsset(string assetName) {
		if (!CheckValid ())
			return null;
		return mResManager.LoadAsset (assetName);
	}

	public void LoadAssetAsync(string assetName, string bundleName, LuaFunction luaCallback) {
		if (!CheckValid ())
			return;
		// The Lua function receives both the object and the error string, so the Lua side has to
		// check the error itself.
		mResManager.LoadAssetAsync (assetName, bundleName, typeof (Object), delegate (Object obj, string error) {
			luaCallback.Call (obj, error);
		});
	}

	public void LoadAssetAsync(string assetName, string bundleName,Type type, LuaFunction luaCallback) {
		if (!CheckValid ())
			return;
		mResManager.LoadAssetAsync (assetName, bundleName, type, delegate (Object obj, string error) {
			luaCallback.Call (obj, error);
		});
	}

	public void LoadAssetAsync(string assetName, LuaFunction luaCallback) {
		if (!CheckValid ())
			return;
		mResManager.LoadAssetAsync (assetName, delegate (Object obj) {
			luaCallback.Call (obj);
		});
	}

	public AssetBundleLoadOperation LoadLevelAsync(string levelName, string assetBundleName, bool isAdditive) {
		if (!CheckValid ())
			return null;
		return mResManager.LoadLevelAsync (levelName, assetBundleName, isAdditive);
	}

	public void LoadLevelAsync(string levelName, string assetBundleName, bool isAdditive, LuaFunction luaCallback) {
		if (!CheckValid ())
			return;
		mResManager.LoadLevelAsync (levelName, assetBundleName, isAdditive, delegate (string error) {
			luaCallback.Call (error);
		});
	}

	public void UnloadUnusedAssets(LuaFunction luaCallback) {
		if (!CheckValid ())
			return;
		// This is the only callback that is checked for null before it is called; the other
		// wrappers call luaCallback directly.
		mResManager.UnloadUnusedAssetsAsync (delegate {
			if(luaCallback != null) {
				luaCallback.Call();
			}
		});
	}

	public void GarbageCollect() {
		GC.Collect ();
	}

	/// <summary>
	/// Does not pass through CheckValid, so it works even when mResManager is null.
	/// </summary>
	public void LoadAssetBundleAsync(string bundleName, LuaFunction luaCallback) {
		Zenlarel.AssetBundleManager.Instance.LoadAssetBundleAsync (bundleName, delegate (AssetBundle ab, string error) {
			luaCallback.Call(ab, error);
		});
	}

	public void UnloadAssetBundle(string assetBundleName, bool unloadAllLoadedObjects) {
		Zenlarel.AssetBundleManager.Instance.UnloadAssetBundle (assetBundleName, unloadAllLoadedObjects);
	}

	public void UnloadAllAssetBundles() {
		Zenlarel.AssetBundleManager.Instance.UnloadAll ();
	}

	public void PrintLoadedAssetBundles() {
		Zenlarel.AssetBundleManager.Instance.PrintLoadedAssetBundles ();
	}

	// 从提供路径加载纹理
	public void LoadTextureAsync(string path, LuaFunction luaCallback) {
		if (!CheckValid ())
			return;
		mResManager.LoadTextureAsync (path, delegate(Texture2D texture) {
			luaCallback.Call(texture);
		});
	}

	/// <summary>
	/// Returns false after logging a warning; callers then return null or do nothing, and their Lua
	/// callbacks are never invoked.
	/// </summary>
	private bool CheckValid() {
		if (mResManager == null) {
			Debug.LogWarning ("[GameResFactory] CheckValid : referenced resource manager is nil!");
			return false;
		}
		return true;
	}
}

/*
 * Two facades over SettingManager.Instance. Settings is one shared object whose getters forward to
 * the store and whose setters write back through SetValue. GameSettings gives static read-only
 * values, mostly SettingManager's path and flag properties. Neither keeps a copy of its own, so a
 * value set through either is seen by the next read from both.
 */
using UnityEngine;
using Zenlarel;

// The settings under the names the game's older code uses: each member reads or writes SettingManager's store.
public class Settings
{
	static readonly Settings s_Instance = new Settings();
	public static Settings Instance { get { return s_Instance; } }

	/// <summary>
	/// Every member goes through this property. Using one before a SettingManager has woken fails
	/// with a NullReferenceException.
	/// </summary>
	static SettingManager Store { get { return SettingManager.Instance; } }

	public T Get<T>(string key, T defaultValue) { return Store.GetValue(key, defaultValue); }
	public T GetInitParam<T>(string key, T defaultValue) { return Store.GetInitParam(key, defaultValue); }

	public string CHANNEL_VERSION { get { return Store.CHANNEL_VERSION; } }
	public string apiUrl { get { return Store.apiUrl; } }
	public string i_apiUrl { get { return Store.i_apiUrl; } }
	public string versionUrl { get { return Store.versionUrl; } }
	public string resourceUrl { get { return Store.resourceUrl; } }
	public string logUrl { get { return Store.logUrl; } }
	public string appVersion { get { return Store.appVersion; } }
	public bool luaBundleMode { get { return Store.luaBundleMode; } }

	/// <summary>
	/// Shares its key with SettingManager.moduleResourcePath, so setting it moves that path as
	/// well.
	/// </summary>
	public string ModuleDirName { get { return Get("ModuleDirName", "module"); } set { Store.SetValue("ModuleDirName", value); } }
	public string SelectPageSceneM { get { return Get("SelectPageSceneM", string.Empty); } set { Store.SetValue("SelectPageSceneM", value); } }
	public bool IsModuleScene { get { return Get("IsModuleScene", false); } set { Store.SetValue("IsModuleScene", value); } }
	public string NowStartModuleName { get { return Get("NowStartModuleName", string.Empty); } set { Store.SetValue("NowStartModuleName", value); } }
	public bool DownloadAsyc { get { return Get("DownloadAsyc", false); } set { Store.SetValue("DownloadAsyc", value); } }
}

// The settings as static values, read from SettingManager's store.
public static class GameSettings
{
	static SettingManager Store { get { return SettingManager.Instance; } }

	public static string DataPathV2 { get { return Store.dataPath; } }
	public static string ResourcePath { get { return Store.resourcePath; } }
	public static string MainResourcePath { get { return Store.mainResourcePath; } }
	public static string ModuleResourcePath { get { return Store.moduleResourcePath; } }
	public static string OsAppContentPath { get { return Application.streamingAssetsPath + "/"; } }
	public static bool LuaEncryptMode { get { return Store.luaEncryptMode; } }
	public static bool UpdateMode { get { return Store.updateMode; } }
	/// <summary>
	/// Reads a key that SettingManager exposes no property for; absent means false.
	/// </summary>
	public static bool SimulateAssetBundleInResources { get { return Store.GetValue("simulateAssetBundleInResources", false); } }
	public static bool EnableLuaDebug { get { return Store.luaDebugMode; } }
	public static bool DevelopMode { get { return Store.debugMode; } }
}

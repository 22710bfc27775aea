/*
 * Holds settings as a JSON object, with its nested initParams object kept beside it. Typed reads
 * all go through Read, which returns the caller's default for a missing or null key and otherwise
 * converts the token with Json.NET. Awake must run before anything reads, so both objects exist
 * even when the file is absent. Initialize then replaces them from disk and yields one frame.
 * SetValue changes only the in-memory object; nothing here writes it back to the file.
 */
using System;
using System.Collections;
using System.IO;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Zenlarel
{
	// The game's settings: one store, loaded by Initialize from StreamingAssets/Settings.json. Settings and
	// GameSettings read and write this same store.
	public class SettingManager : Module
	{
		public const string kSettingsFileName = "Settings.json";

		/// <summary>
		/// Set in Awake; if several SettingManagers wake, the last one wins.
		/// </summary>
		public static SettingManager Instance { get; private set; }

		public JObject JsonObject { get; private set; }
		public JObject InitParamsJson { get; set; }
		public string[] LoadLuaParams { get; set; }

		void Awake()
		{
			Instance = this;
			JsonObject = new JObject();
			InitParamsJson = new JObject();
		}

		/// <summary>
		/// Hides the base Initialize with new, so only a call through a SettingManager reference
		/// runs this. Without the file, JsonObject stays empty and LoadLuaParams stays null.
		/// Malformed JSON makes JObject.Parse throw and ends the coroutine.
		/// </summary>
		public new IEnumerator Initialize()
		{
			string path = Path.Combine(Application.streamingAssetsPath, kSettingsFileName);
			if (File.Exists(path))
			{
				JsonObject = JObject.Parse(File.ReadAllText(path));
				// A missing initParams, or one that is not a JSON object, becomes an empty object,
				// so every GetInitParam returns its default.
				InitParamsJson = JsonObject["initParams"] as JObject ?? new JObject();
				LoadLuaParams = GetValue("LoadLuaParams", new string[0]);
				Debug.Log("[SettingManager] Initialize: settings loaded from " + path);
			}
			else
			{
				Debug.LogError("[SettingManager] Initialize: no settings file at " + path);
			}
			yield return null;
		}

		public object GetValue(Type type, string key, object defaultValue)
		{
			return Read(JsonObject, type, key, defaultValue);
		}

		public T GetValue<T>(string key, T defaultValue)
		{
			return (T)Read(JsonObject, typeof(T), key, defaultValue);
		}

		public object GetInitParam(Type type, string key, object defaultValue)
		{
			return Read(InitParamsJson, type, key, defaultValue);
		}

		public T GetInitParam<T>(string key, T defaultValue)
		{
			return (T)Read(InitParamsJson, typeof(T), key, defaultValue);
		}

		public void SetValue(string key, object value)
		{
			// A null value is stored as JSON null, which Read treats like a missing key, so the
			// next read gives the default.
			JsonObject[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
		}

		static object Read(JObject json, Type type, string key, object defaultValue)
		{
			JToken token = json != null ? json[key] : null;
			if (token == null || token.Type == JTokenType.Null)
				return defaultValue;
			// Example: GetValue("debugMode", false) gives false when the key is absent or null,
			// and true for {"debugMode": true}. A token that cannot convert to the type, such as
			// "abc" read as bool, makes ToObject throw.
			return type == null || type == typeof(object) ? token.ToObject<object>() : token.ToObject(type);
		}

		public string[] FormatStartName()
		{
			// Example: "A,,B" gives ["A","B"], and an empty or missing name gives an empty array.
			return (initialSceneName ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
		}

		public string appName { get { return GetValue("appName", string.Empty); } }
		public string appVersion { get { return GetValue("appVersion", "1.0.0"); } }
		public bool debugMode { get { return GetValue("debugMode", false); } }
		public string resourceUrl { get { return GetValue("resourceUrl", string.Empty); } }
		public string versionUrl { get { return GetValue("versionUrl", string.Empty); } }
		public string apiUrl { get { return GetValue("apiUrl", string.Empty); } }
		public string i_apiUrl { get { return GetValue("i_apiUrl", string.Empty); } }
		public string logUrl { get { return GetValue("logUrl", string.Empty); } }
		public string appleId { get { return GetValue("appleId", string.Empty); } }
		public bool luaBundleMode { get { return GetValue("luaBundleMode", false); } }
		public string luaSecret { get { return GetValue("luaSecret", string.Empty); } }
		public bool luaDebugMode { get { return GetValue("luaDebugMode", false); } }
		public bool luaEncryptMode { get { return GetValue("luaEncryptMode", false); } }
		public bool inputSimulationMode { get { return GetValue("inputSimulationMode", false); } }
		public bool updateMode { get { return GetValue("updateMode", false); } }
		public bool lowMemoryDevice { get { return GetValue("lowMemoryDevice", false); } }
		public bool USE_BLUETOOTH { get { return GetValue("USE_BLUETOOTH", false); } }
		public bool USE_ASSET_BUNDLE { get { return GetValue("USE_ASSET_BUNDLE", false); } }
		public string CHANNEL_VERSION { get { return GetValue("CHANNEL_VERSION", string.Empty); } }
		public string umeng_channel { get { return GetValue("umeng_channel", string.Empty); } }
		public string[] activeVariants { get { return GetValue("activeVariants", new string[0]); } }
		public bool assetBundleEncryptMode { get { return GetValue("assetBundleEncryptMode", false); } }
		public string assetBundleEncryptSecret { get { return GetValue("assetBundleEncryptSecret", string.Empty); } }
		public string initialSceneName { get { return GetValue("initialSceneName", string.Empty); } set { SetValue("initialSceneName", value); } }

		/// <summary>
		/// Rebuilt from persistentDataPath on every read; each path ends with a slash so file names
		/// can be appended.
		/// </summary>
		public string dataPath { get { return Application.persistentDataPath + "/"; } }
		public string resourcePath { get { return dataPath + "resource/"; } }
		public string mainResourcePath { get { return resourcePath + "main/"; } }
		/// <summary>
		/// Example: with ModuleDirName unset this is dataPath + "resource/module/".
		/// </summary>
		public string moduleResourcePath { get { return resourcePath + GetValue("ModuleDirName", "module") + "/"; } }
		public string tmpPath { get { return dataPath + "tmp/"; } }
		public string installPath { get { return dataPath + "install/"; } }
		public string databasePath { get { return dataPath + "database/"; } }
	}
}

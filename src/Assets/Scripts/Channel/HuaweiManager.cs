/*
 * Turns each string the Android side sends into a DynamicDictionary of named arguments and
 * notifies the Lua listeners registered under the matching event key. Most handlers set "state" to
 * ERROR_NONE or ERROR_REQUEST. Pending pay request ids are kept in m_RequestIds and mirrored as
 * one comma-joined PlayerPrefs string. Awake reloads that string, HXRequestId adds to it, both pay
 * result handlers remove from it, and HXRestoreRequest asks again about whatever is left after a
 * restart. Outgoing calls go through CallActivity, which does nothing off Android.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

// The Huawei / Hisense (hxtv) channel: sign-in and pay requests go to the Android activity, whose answers arrive
// by SendMessage on the GameMain object and are handed to the Lua listeners; pay request ids are kept until settled.
public class HuaweiManager : Zenlarel.Module, ILuaEventEmitter
{
	/// <summary>
	/// Event keys passed to Notify. A Lua listener must register with exactly the same text to be
	/// called.
	/// </summary>
	public const string ON_HW_AUTHORIZED = "On_Hw_Authorized";
	public const string ON_HW_GET_ACCESS_TOKEN = "On_Hw_Get_Access_Token";
	public const string ON_HW_GET_USER_INFO = "On_Hw_Get_User_Info";
	public const string IS_HW_ACCESS_TOKEN_VALID = "Is_Hw_Access_Token_Valid";
	public const string ON_HW_REFRESH_TOKEN = "On_Hw_Refresh_Token";
	public const string ON_AsynDownloadSUCCESS = "On_AsynDownload_Success";
	public const string ON_PAYSUCCESS = "On_Pay_Success";
	public const string ON_PAYFAILED = "On_Pay_Failed";
	public const string ON_Longin = "On_ON_Longin";
	public const string ON_Info = "On_ON_Info";

	/// <summary>
	/// Values put under "state". Of these, this class's handlers set only ERROR_NONE and
	/// ERROR_REQUEST.
	/// </summary>
	public const int ERROR_NONE = 0;
	public const int ERROR_NETWORK_UNREACHABLE = 100500;
	public const int ERROR_REQUEST = 100501;
	public const int ERROR_HTTP_STATUS = 100503;

	public const int MODE_HW_NORMAL = 0;

	const string ON_BLUETOOTH_STATE = "On_Bluetooth_State";
	/// <summary>
	/// PlayerPrefs key under which the pending request ids are stored as one comma-joined string.
	/// </summary>
	const string KEY_REQUEST_IDS = "HX_REQUEST_IDS";

	public static HuaweiManager Instance
	{
		get { return AppFacade.Instance.GetModule<HuaweiManager>(); }
	}

	private LuaEventEmitter<LuaListenerItem> emitter = new LuaEventEmitter<LuaListenerItem>();

	/// <summary>
	/// Reported as "mode" with every authorization result. It changes only through HW_SetMode.
	/// </summary>
	private int m_Mode = MODE_HW_NORMAL;
	private List<string> m_RequestIds = new List<string>();

	void Awake()
	{
		// Rebuilds the list written by SaveRequestIds: "a1,b2" gives ["a1","b2"]. A missing or
		// empty value is skipped, because splitting "" would add one empty id.
		string saved = PlayerPrefs.GetString(KEY_REQUEST_IDS, string.Empty);
		if (!string.IsNullOrEmpty(saved))
		{
			m_RequestIds.AddRange(saved.Split(','));
		}
	}

	// Asks the activity to sign in to the Huawei account (channel "huawei" on Android only).
	public static void SendAuthRequest()
	{
		// On any other channel the request is dropped silently, and CallActivity also drops it off
		// Android.
		if (Settings.Instance.CHANNEL_VERSION == "huawei")
		{
			CallActivity("signIn", true);
		}
	}

	public void HW_SetMode(string mode)
	{
		// "2" sets the mode to 2, while "x" or an empty string falls back to MODE_HW_NORMAL.
		if (!int.TryParse(mode, out m_Mode))
		{
			m_Mode = MODE_HW_NORMAL;
		}
	}

	public void HW_OnAuthorized(string data)
	{
		DynamicDictionary args = new DynamicDictionary();
		// A null or empty payload counts as a failed sign-in, but it is still passed on as "data".
		args.set("state", string.IsNullOrEmpty(data) ? ERROR_REQUEST : ERROR_NONE);
		args.set("mode", m_Mode);
		args.set("data", data);
		Notify(ON_HW_AUTHORIZED, args);
	}

	public void GetAccessToken(string accessToken)
	{
		DynamicDictionary args = new DynamicDictionary();
		// An empty or null token is reported as ERROR_REQUEST.
		args.set("state", string.IsNullOrEmpty(accessToken) ? ERROR_REQUEST : ERROR_NONE);
		args.set("accessToken", accessToken);
		Notify(ON_HW_GET_ACCESS_TOKEN, args);
	}

	public void GetUserInfo(string displayName, string openId)
	{
		DynamicDictionary args = new DynamicDictionary();
		// Success is judged by openId alone, so an empty displayName still gives ERROR_NONE.
		args.set("state", string.IsNullOrEmpty(openId) ? ERROR_REQUEST : ERROR_NONE);
		args.set("displayName", displayName);
		args.set("openId", openId);
		Notify(ON_HW_GET_USER_INFO, args);
	}

	public void HXPaySucessful(string requestId)
	{
		// The id leaves the pending list before listeners run. An id that was never kept is simply
		// ignored by deleteReqestId.
		deleteReqestId(requestId);
		DynamicDictionary args = new DynamicDictionary();
		args.set("state", ERROR_NONE);
		args.set("requestId", requestId);
		Notify(ON_PAYSUCCESS, args);
	}

	public void HXPayFailed(string requestId)
	{
		// A failure settles the request as well: the id leaves the pending list and is not asked
		// about again.
		deleteReqestId(requestId);
		DynamicDictionary args = new DynamicDictionary();
		args.set("state", ERROR_REQUEST);
		args.set("requestId", requestId);
		Notify(ON_PAYFAILED, args);
	}

	public void HXTVPLoginSucessful(string info)
	{
		// Stored without PlayerPrefs.Save, so unlike the request ids it is written at Unity's next
		// save or on quit.
		PlayerPrefs.SetString("HXINFO", info);
		DynamicDictionary args = new DynamicDictionary();
		args.set("state", ERROR_NONE);
		args.set("data", info);
		Notify(ON_Longin, args);
	}

	public void HXTVInfo(string info)
	{
		DynamicDictionary args = new DynamicDictionary();
		args.set("data", info);
		Notify(ON_Info, args);
	}

	// Keeps the id of a pay request the activity has started, until its result arrives.
	public void HXRequestId(string requestId)
	{
		// Null, empty and already kept ids are ignored. This keeps each id once and leaves no
		// empty entries in the saved string.
		if (!string.IsNullOrEmpty(requestId) && !m_RequestIds.Contains(requestId))
		{
			m_RequestIds.Add(requestId);
			SaveRequestIds();
		}
	}

	public bool deleteReqestId(string requestId)
	{
		// Returns false when the id was not pending, and only an actual removal rewrites
		// PlayerPrefs.
		bool removed = m_RequestIds.Remove(requestId);
		if (removed)
		{
			SaveRequestIds();
		}
		return removed;
	}

	// Asks the activity again for the result of every pay request still kept.
	public void HXRestoreRequest()
	{
		// Iterates a copy, so a change to the list during these calls cannot break the loop.
		foreach (string requestId in m_RequestIds.ToArray())
		{
			// Nothing is removed here. An id leaves the list only when a pay result for it
			// arrives.
			CallActivity("getPayDetail", requestId);
		}
	}

	public void GetBluetoothstate(string state)
	{
		DynamicDictionary args = new DynamicDictionary();
		args.set("state", state);
		Notify(ON_BLUETOOTH_STATE, args);
	}

	void SaveRequestIds()
	{
		// An id containing a comma would come back as two ids, because Awake splits on ','. Save
		// writes to disk at once, so the pending ids persist immediately.
		PlayerPrefs.SetString(KEY_REQUEST_IDS, string.Join(",", m_RequestIds.ToArray()));
		PlayerPrefs.Save();
	}

	static void CallActivity(string method, params object[] args)
	{
		// In the editor and on other platforms the call is a no-op, so sign-in and restore do
		// nothing there.
		if (Application.platform == RuntimePlatform.Android)
		{
			// The using blocks dispose both Java wrappers after the call, releasing their JNI
			// references.
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				// The params array becomes the Java method's arguments: ("getPayDetail", id) calls
				// getPayDetail(id) on the current activity.
				jo.Call(method, args);
			}
		}
	}

	public void AddListener(string key, LuaFunction luaFunc, LuaTable luaTable)
	{
		emitter.AddListener(key, luaFunc, luaTable);
	}

	public void RemoveListener(string key, LuaFunction luaFunc, LuaTable luaTable)
	{
		emitter.RemoveListener(key, luaFunc, luaTable);
	}

	public void RemoveAllListeners(LuaTable luaTable)
	{
		emitter.RemoveAllListeners(luaTable);
	}

	public void Clear()
	{
		emitter.Clear();
	}

	/// <summary>
	/// Every handler funnels through here, and the emitter calls only the listeners registered
	/// under this exact key.
	/// </summary>
	public void Notify(string key, DynamicDictionary args)
	{
		emitter.Notify(key, args);
	}

	void OnDestroy()
	{
		// Drops all Lua listeners together with the component, so no LuaFunction is called after
		// destruction.
		Clear();
	}
}

using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using LuaInterface;

// Receives the App Store plugin's answers (PayCallBack) and the game server's answers to purchase requests, and hands them to Lua listeners.
public class IAPPlugin : MonoBehaviour
{
	/// <summary>
	/// Event key for App Store answers. Lua listeners must subscribe with this exact string.
	/// </summary>
	public const string ON_PAY_CALLBACK = "On_Pay_CallBack";

	private LuaEventEmitter<LuaListenerItem> emitter = new LuaEventEmitter<LuaListenerItem>();

	public void AddListener(string key, LuaFunction luaFunc, LuaTable luaTable)
	{
		emitter.AddListener(key, luaFunc, luaTable);
	}

	public void RemoveListener(string key, LuaFunction luaFunc, LuaTable luaTable)
	{
		emitter.RemoveListener(key, luaFunc, luaTable);
	}

	public void RemoveAllListeners()
	{
		emitter.Clear();
	}

	/// <summary>
	/// Does the same as RemoveAllListeners: every listener of every key is dropped.
	/// </summary>
	public void Clear()
	{
		emitter.Clear();
	}

	public void Notify(string key, DynamicDictionary args)
	{
		emitter.Notify(key, args);
	}

	public string GetMD5(string text)
	{
		return ConsoleUtil.Instance.GetMD5(text);
	}

	// Sends a request to the game server and notifies key with {state, error, responseCode, data}.
	public IEnumerator sendService(UnityWebRequest request, string key)
	{
		yield return request.SendWebRequest();

		DynamicDictionary args = new DynamicDictionary();
		// state is 1 on a network or HTTP error and 0 otherwise. error is null when the request
		// succeeded.
		args.set("state", request.isNetworkError || request.isHttpError ? 1 : 0);
		args.set("error", request.error);
		args.set("responseCode", (int)request.responseCode);
		// data is empty text, not null, when the request has no download handler.
		args.set("data", request.downloadHandler != null ? request.downloadHandler.text : string.Empty);
		Notify(key, args);
	}

	// The App Store plugin's answer to a purchase or restore.
	public void PayCallBack(string result)
	{
		DynamicDictionary args = new DynamicDictionary();
		args.set("data", result);
		Notify(ON_PAY_CALLBACK, args);
	}

	void OnDestroy()
	{
		// Listeners go with the object, so no Lua function is called after it is destroyed.
		Clear();
	}
}

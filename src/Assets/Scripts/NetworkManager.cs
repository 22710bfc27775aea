/*
 * Sends HTTP requests to the game's API and reports each outcome as an event through a Lua event
 * emitter rather than a return value. Each API method checks reachability, then starts a coroutine
 * that posts a form and waits. A callback then packs state, error and data into a
 * DynamicDictionary and calls Notify with that method's event key. Get and Post send generic
 * requests whose results all go to one completion event, tagged with a request id from
 * NewRequestId. A separate ping coroutine updates PingState, and Lua code subscribes to events by
 * key through the emitter wrappers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;

using Zenlarel;

/// <summary>
/// Network Response State
/// </summary>
public enum PingState
{
	PingOk,
	PingIng,
	PingNone,
	CanNotConnectServer,
}

public class NetworkManager : Module
{
	private int m_RequestId;
	/// <summary>
	/// Ping timeout in seconds. PingConnect polls every 0.1 s, so a value of 2 gives a limit of 20
	/// polls.
	/// </summary>
	private int m_Timeout = 2;
	/// <summary>
	/// Starts as PingOk, so PingState reports success before TestConnection has ever run.
	/// </summary>
	private PingState m_PingState = PingState.PingOk;
	private Coroutine m_PingCoroutine;

	private LuaEventEmitter<LuaListenerItem> emitter = new LuaEventEmitter<LuaListenerItem>();

	/// <summary>
	/// These are the values of the state field in every notification. ERROR_NONE marks success; the
	/// others mark no network, a transport failure and a non-200 status.
	/// </summary>
	public const int ERROR_NONE = 0;
	public const int ERROR_NETWORK_UNREACHABLE = 100500;
	public const int ERROR_REQUEST = 100501;
	public const int ERROR_HTTP_STATUS = 100503;

	/// <summary>
	/// Event key used by Sync; Sync_v1 uses kOnSync instead, and its payload also carries the
	/// caller's requestId.
	/// </summary>
	public const string ON_SYNC = "OnSync_";
	public const string kOnSync = "OnSync";
	public const string ON_SEND_SMS = "On_Send_Sms";
	public const string ON_VALIDATE_CODE = "On_Validate_Code";
	public const string ON_SUBMIT_USET_INFO = "On_Submit_User_Info";
	public const string ON_CHECK_VERSION = "On_Check_Version";

	public const string ON_REQUEST_COMPLETED = "On_Request_Completed";

	public static NetworkManager Instance
	{
		get { return AppFacade.Instance.GetModule<NetworkManager>(); }
	}

	public PingState PingState
	{
		get { return m_PingState; }
	}

	public void SendSms(string mobile)
	{
		// When offline, CheckNetwork has already sent ON_SEND_SMS with only a state entry, so
		// listeners must cope with missing error and data.
		if (!CheckNetwork(ON_SEND_SMS)) {
			return;
		}
		StartCoroutine(_SendSms(mobile, (int state, string error, string data) => {
			DynamicDictionary data_map = new DynamicDictionary();
			data_map.set("state", state);
			data_map.set("error", error);
			data_map.set("data", data);
			Notify(ON_SEND_SMS, data_map);
		}));
	}

	IEnumerator _SendSms(string mobile, System.Action<int, string, string> callback)
	{
		var url = string.Format("{0}/sms", Settings.Instance.apiUrl);
		var form = new WWWForm();
		form.AddField("mobile", mobile);

		var request = UnityWebRequest.Post(url, form);

		yield return request.Send();

		// Transport errors are tested first. Only a completed request with status 200 counts as
		// success; any other code, such as 404, becomes ERROR_HTTP_STATUS with the code in the
		// message. The request is disposed only after the callback has read the body.
		if (request.isError) {
			callback.Invoke(ERROR_REQUEST, request.error, null);
		} else if (request.responseCode == 200) {
			callback.Invoke(ERROR_NONE, null, request.downloadHandler.text);
		} else {
			callback.Invoke(ERROR_HTTP_STATUS, string.Format("invalid response code {0}", request.responseCode), null);
		}
		request.Dispose();
	}

	public void ValidateCode(string mobile, string code)
	{
		if (!CheckNetwork(ON_VALIDATE_CODE)) {
			return;
		}
		StartCoroutine(_ValidateCode(mobile, code, (int state, string error, string data) => {
			DynamicDictionary data_map = new DynamicDictionary();
			data_map.set("state", state);
			data_map.set("error", error);
			data_map.set("data", data);
			Notify(ON_VALIDATE_CODE, data_map);
		}));
	}

	IEnumerator _ValidateCode(string mobile, string code, System.Action<int, string, string> callback)
	{
		var url = string.Format("{0}/sms/validateCode", Settings.Instance.apiUrl);
		var form = new WWWForm();
		form.AddField("mobile", mobile);
		form.AddField("code", code);

		var request = UnityWebRequest.Post(url, form);

		yield return request.Send();

		if(request.isError) {
			// Unlike _SendSms, the unused error or data slot here is string.Empty rather than
			// null, so listeners see a different empty value depending on the event.
			callback.Invoke(ERROR_REQUEST, request.error, string.Empty);
		} else if(request.responseCode == 200) {
			callback.Invoke(ERROR_NONE, string.Empty, request.downloadHandler.text);
		} else {
			callback.Invoke(ERROR_HTTP_STATUS, string.Format("invalid response code {0}", request.responseCode), string.Empty);
		}
		request.Dispose();
	}

	public void SubmitUserInfo(DynamicDictionary args)
	{
		if (!CheckNetwork(ON_SUBMIT_USET_INFO)) {
			return;
		}
		StartCoroutine(_SubmitUserInfo(args, (int state, string error, string data) => {
			DynamicDictionary data_map = new DynamicDictionary();
			data_map.set("state", state);
			data_map.set("error", error);
			data_map.set("data", data);
			Notify(ON_SUBMIT_USET_INFO, data_map);
		}));
	}

	IEnumerator _SubmitUserInfo(DynamicDictionary args, System.Action<int, string, string> callback)
	{
		var url = string.Format("{0}/weChat", Settings.Instance.apiUrl);
		var param_str = string.Empty;
		var form = new WWWForm();
		// Each value is added as v as string, so a non-string value is passed to AddField as null.
		// param_str joins k=v& pairs only for the log line.
		args.ForEach((k, v) => {
			form.AddField(k, v as string);
			param_str = param_str + k + "=" + v + "&";
		});

		Debug.Log(param_str);

		var request = UnityWebRequest.Post(url, form);

		yield return request.Send();

		if (request.isError) {
			callback.Invoke(ERROR_REQUEST, request.error, string.Empty);
		} else if (request.responseCode == 200) {
			callback.Invoke(ERROR_NONE, string.Empty, request.downloadHandler.text);
		} else {
			callback.Invoke(ERROR_HTTP_STATUS, string.Format("invalid response code {0}", request.responseCode), string.Empty);
		}
		request.Dispose();
	}

	/// <summary>
	/// Checks reachability inline rather than through CheckNetwork, so the offline event can also
	/// carry requestId for the caller to match.
	/// </summary>
	public void Sync_v1(int accountId, string data, int requestId)
	{
		// Only LAN or carrier data count as reachable; any other reachability value takes the
		// offline branch.
		if (Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork &&
		    Application.internetReachability != NetworkReachability.ReachableViaCarrierDataNetwork) {
			var data_map = new DynamicDictionary();
			data_map.set("state", ERROR_NETWORK_UNREACHABLE);
			data_map.set("requestId", requestId);
			Notify(kOnSync, data_map);
			return;
		}
		StartCoroutine(_Sync_v1(accountId, data, (state, error, resp) => {
			var data_map = new DynamicDictionary();
			data_map.set("state", state);
			data_map.set("error", error);
			data_map.set("data", resp);
			data_map.set("requestId", requestId);
			Notify(kOnSync, data_map);
		}));
	}

	IEnumerator _Sync_v1(int accountId, string data, System.Action<int, string, string> callback)
	{
		var url = string.Format("{0}/api/v1/update/{1}", Settings.Instance.apiUrl, accountId);

		var form = new WWWForm();
		form.AddField("data", data);

		var request = UnityWebRequest.Post(url, form);
		// Five-second timeout; a request that times out reaches the callback through the isError
		// branch as ERROR_REQUEST.
		request.timeout = 5;

		yield return request.Send();

		if (request.isError) {
			callback.Invoke(ERROR_REQUEST, request.error, null);
		} else if (request.responseCode == 200) {
			callback.Invoke(ERROR_NONE, null, request.downloadHandler.text);
		} else {
			callback.Invoke(ERROR_HTTP_STATUS, string.Format("invalid response code {0}", request.responseCode), null);
		}
		request.Dispose();
	}

	public void Sync(int account_id, string table_name, int last_updated_at, string data)
	{
		if (Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork && 
			Application.internetReachability != NetworkReachability.ReachableViaCarrierDataNetwork) {
			var data_map = new DynamicDictionary();
			// table_name is echoed in both branches, so listeners on the single ON_SYNC key can
			// tell which table's sync finished.
			data_map.set("table_name", table_name);
			data_map.set("state", ERROR_NETWORK_UNREACHABLE);
			Notify(ON_SYNC, data_map);
			return;
		}
		StartCoroutine(_Sync(account_id, table_name, last_updated_at, data, (state, error, resp) => {
			var data_map = new DynamicDictionary();
			data_map.set("table_name", table_name);
			data_map.set("state", state);
			data_map.set("error", error);
			data_map.set("data", resp);
			Notify(ON_SYNC, data_map);
		}));
	}

	IEnumerator _Sync(int account_id, string table_name, int last_updated_at, string data, System.Action<int, string, string> callback)
	{
		// The table name is lower-cased into the path, so a table named Users posts to the apiUrl
		// followed by /sync/users.
		var url = string.Format("{0}/sync/{1}", Settings.Instance.apiUrl, table_name.ToLower());

		var form = new WWWForm();
		form.AddField("account_id", account_id);
		form.AddField("last_updated_at", last_updated_at);
		form.AddField("data", data);

		var request = UnityWebRequest.Post(url, form);

		yield return request.Send();

		if (request.isError) {
			callback.Invoke(ERROR_REQUEST, request.error, null);
		} else if (request.responseCode == 200) {
			callback.Invoke(ERROR_NONE, null, request.downloadHandler.text);
		} else {
			callback.Invoke(ERROR_HTTP_STATUS, string.Format("invalid response code {0}", request.responseCode), null);
		}
		request.Dispose();
	}

	#region wwwNetwork

	/// <summary>
	/// Pre-increments a counter that starts at 0, so the first id is 1 and never collides with the
	/// default requestId of 0.
	/// </summary>
	public int NewRequestId()
	{
		m_RequestId++;
		return m_RequestId;
	}

	/// <summary>
	/// Get and Post skip the reachability check. A failure arrives instead as isError and error in
	/// the ON_REQUEST_COMPLETED payload.
	/// </summary>
	public void Get(string uri, int requestId = 0)
	{
		StartCoroutine(_Get(uri, requestId));
	}

	public void Post(string uri, LuaInterface.LuaTable postData, LuaInterface.LuaTable headerData, int requestId = 0)
	{
		StartCoroutine(_Post(uri, postData, headerData, requestId));
	}

	IEnumerator _Get(string uri, int requestId)
	{
		string url = _WrapUrl(uri);
		UnityWebRequest webRequest = UnityWebRequest.Get(url);
		yield return webRequest.Send();

		// The payload always has the same five keys; responseBody falls back to an empty string
		// when there is no download handler.
		DynamicDictionary resp = new DynamicDictionary();
		resp.set("requestId", requestId);
		resp.set("error", webRequest.error);
		resp.set("isError", webRequest.isError);
		resp.set("responseCode", (int)webRequest.responseCode);
		resp.set("responseBody", webRequest.downloadHandler != null ? webRequest.downloadHandler.text : string.Empty);
		webRequest.Dispose();
		this.Notify(ON_REQUEST_COMPLETED, resp);
	}

	IEnumerator _Post(string uri, LuaInterface.LuaTable postData, LuaInterface.LuaTable headerData, int requestId)
	{
		string url = _WrapUrl(uri);
		WWWForm form = new WWWForm();
		// Every key and value of postData must be a string. Otherwise a cast throws, the coroutine
		// stops, and no completion event is sent.
		LuaInterface.LuaDictTable postData_ = postData.ToDictTable();

		foreach (var item  in postData_)
		{
			form.AddField((string)item.Key, (string)item.Value);
		}

		UnityWebRequest webRequest = UnityWebRequest.Post(url, form);

		LuaInterface.LuaDictTable headerData_ = headerData.ToDictTable();

		foreach (var item in headerData_) {
			var key = (string)item.Key;
			// The key useHttpContinue is not sent as a header: its value must be a bool and sets
			// the request option. Every other pair becomes a header with a string value.
			if(key == "useHttpContinue") {
				webRequest.useHttpContinue = (bool)item.Value;
			} else {
				webRequest.SetRequestHeader(key, (string)item.Value);
			}
		}
		yield return webRequest.Send();

		DynamicDictionary resp = new DynamicDictionary();
		resp.set("requestId", requestId);
		resp.set("error", webRequest.error);
		resp.set("isError", webRequest.isError);
		resp.set("responseCode", (int)webRequest.responseCode);
		resp.set("responseBody", webRequest.downloadHandler != null ? webRequest.downloadHandler.text : string.Empty);
		webRequest.Dispose();
		this.Notify(ON_REQUEST_COMPLETED, resp);
	}

	/// <summary>
	/// Absolute http or https URIs pass through unchanged; any other URI gets i_apiUrl as a prefix.
	/// If the prefix ends in / and the URI starts with /, one slash is dropped, so /login gives the
	/// prefix plus login, not a double slash.
	/// </summary>
	string _WrapUrl(string uri){
		string pre = Settings.Instance.i_apiUrl;
		if (uri.StartsWith ("https://") || uri.StartsWith ("http://")) {
			//do nothing
		} else if (pre.EndsWith ("/") && uri.StartsWith ("/")) {
			uri = pre + uri.Substring (1);
		} else {
			uri = pre + uri;
		}
		return uri;
	}
	#endregion 

	#region version

	public void CheckVersion()
	{
		if (!CheckNetwork(ON_CHECK_VERSION)) {
			return;
		}
		StartCoroutine(_CheckVersion((state, error, data) => {
			var data_map = new DynamicDictionary();
			data_map.set("state", state);
			data_map.set("error", error);
			data_map.set("data", data);
			Notify(ON_CHECK_VERSION, data_map);
		}));
	}

	IEnumerator _CheckVersion(System.Action<int, string, string> callback)
	{
		var operation = FileHelper.Instance.LoadRemoteFile(Settings.Instance.versionUrl, -1);
		yield return operation;

		// An error takes priority. With no error, the callback fires only if the operation reports
		// done; otherwise no ON_CHECK_VERSION event is sent.
		if (!string.IsNullOrEmpty(operation.Error)) {
			callback.Invoke(ERROR_REQUEST, operation.Error, null);
		} else if (operation.IsDone()) {
			callback.Invoke(ERROR_NONE, null, operation.RequestTxt);
		}
	}

	#endregion

	/// <summary>
	/// Returns true for LAN or carrier data. Otherwise it notifies key with only a state of
	/// ERROR_NETWORK_UNREACHABLE and returns false, so callers simply return.
	/// </summary>
	bool CheckNetwork(string key)
	{
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork ||
			Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) {
			return true;
		}
		DynamicDictionary data_map = new DynamicDictionary();
		data_map.set("state", ERROR_NETWORK_UNREACHABLE);
		Notify(key, data_map);
		return false;
	}

	#region TestNetwork
	/// <summary>
	/// Looser than CheckNetwork: any reachability other than NotReachable counts.
	/// </summary>
	public bool IsNetworkReachable()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	public void TestConnection()
	{
		// Stops a ping that is still running, so only one coroutine writes m_PingState at a time.
		if (m_PingCoroutine != null) StopCoroutine(m_PingCoroutine);
		m_PingCoroutine = StartCoroutine(PingConnect());
	}

	IEnumerator PingConnect()
	{
		m_PingState = PingState.PingIng;
		// The ping host comes from SettingManager, falling back to the loopback address.
		Ping ping = new Ping(SettingManager.Instance.GetValue("pingHost", "127.0.0.1"));
		int waits = 0;

		int maxWaits = m_Timeout * 10;

		while (!ping.isDone) { 
			yield return new WaitForSeconds(0.1f);
			// waits is checked before it is incremented, so with m_Timeout 2 the timeout hits on
			// the 22nd poll, after about 2.2 s, and sets CanNotConnectServer.
			if (waits > maxWaits) { 
				waits = 0;
				m_PingState = PingState.CanNotConnectServer;
				ping.DestroyPing();
				yield break;
			}
			waits += 1;
		}
		// The loop exits only once the ping finished within the limit, which gives PingOk.
		if (ping.isDone) {
			m_PingState = PingState.PingOk;
		}
		ping.DestroyPing();
	}

	#endregion

	#region event_emitter
	/// <summary>
	/// Thin wrappers over the emitter. Notify is also how every request method above reports its
	/// result.
	/// </summary>
	public void AddListener(string key, LuaInterface.LuaFunction luaFunc, LuaInterface.LuaTable luaTable)
	{
		emitter.AddListener(key, luaFunc, luaTable);
	}

	public void RemoveListener(string key, LuaInterface.LuaFunction luaFunc, LuaInterface.LuaTable luaTable) {
		emitter.RemoveListener(key, luaFunc, luaTable);
	}

	public void RemoveAllListeners(LuaInterface.LuaTable luaTable) {
		emitter.RemoveAllListeners(luaTable);
	}

	public void Clear()
	{
		emitter.Clear();
	}

	public void Notify(string key, DynamicDictionary args)
	{
		emitter.Notify(key, args);
	}
	#endregion

	/// <summary>
	/// Drops all Lua listeners when the module is destroyed.
	/// </summary>
	private void OnDestroy() {
		Clear();
	}
}

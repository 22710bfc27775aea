/*
 * Bridges game code to the Android host activity. Nearly every method gets
 * UnityPlayer.currentActivity through AndroidJavaClass, calls a Java method by name, and disposes
 * both handles with using; on other platforms most calls do nothing, though some still change
 * static flags or PlayerPrefs. The static fields hold state shared by the Bluetooth pad methods.
 * connected and connecting gate the connect, scan, identify and disconnect requests, start follows
 * identification being opened or closed, and StopScan clears scaning. Login and payment calls for
 * particular channels also require Settings.Instance.CHANNEL_VERSION to equal a literal. The
 * remaining helpers wrap PlayerPrefs, app exit, the device id and a single scene-prepared callback
 * slot.
 */
using UnityEngine;
using System;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

public class IOSToUnity
{
    /// <summary>
    /// Defaults to true; in this class only GetBloothState writes it, on Android, where a reply of
    /// "0" makes it false.
    /// </summary>
    public static bool bloothSelfState = true;
    /// <summary>
    /// Filled by GetHardwread with the activity's reply in lower case; stays empty on other
    /// platforms or until that method runs.
    /// </summary>
    public static string Hardwreadstr = string.Empty;
    public static int _PlayModel = -1;

    /// <summary>
    /// RunBLE sends its start request only while this is false.
    /// </summary>
    public static bool running = false;
    /// <summary>
    /// Gates the identify, connect, scan and disconnect requests; in this class only disconnectPad
    /// writes it, setting it back to false.
    /// </summary>
    public static bool connected = false;
    /// <summary>
    /// Set true by the openIdentify methods and false by closeIdentify, each time only while
    /// connected and on any platform.
    /// </summary>
    public static bool start = false;
    /// <summary>
    /// connectPad sets this before its platform check, so repeated connect or scan requests are
    /// refused; disconnectPad resets it.
    /// </summary>
    public static bool connecting = false;
    /// <summary>
    /// StopScan resets this to false.
    /// </summary>
    public static bool scaning = false;

    /// <summary>
    /// Returns true on every platform; the iPhone check before it does not affect the result.
    /// </summary>
    public static bool IsChinese()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        { }

        return true;
    }


    /// <summary>
    /// Unlike the other identify methods, sends the single query on Android whether or not
    /// connected is set, because the connected check wraps only the empty iPhone branch.
    /// </summary>
    public static void openSingleIdentify()
    {
        if (connected)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            { }
        }

        if (Application.platform == RuntimePlatform.Android)
        {
            // The method name passed to Call is resolved against the activity at runtime, so it
            // must match a Java method exactly; both Java handles are released when the using
            // block ends, the same pattern every Android call below follows.
            using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("singleQuery");
            }
        }
    }

    /// <summary>
    /// Sends the DFU request on Android with no connection check and no change to any static flag.
    /// </summary>
    public static void DFU()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        { }

        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("DFU");
            }
        }
    }

    /// <summary>
    /// Skips the request entirely while running is true; when false, only Android forwards
    /// startBle.
    /// </summary>
    public static void RunBLE()
    {
        if (!running)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            { }

            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("startBle");
                }
            }
        }
    }

    /// <summary>
    /// The Java call returns nothing here, so this method does not itself yield a battery value.
    /// </summary>
    public static void bleBattery()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        { }

        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("getBattery");
            }
        }
    }

    /// <summary>
    /// Like bleBattery, sends the request on Android and returns no value itself.
    /// </summary>
    public static void bleVersion()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        { }

        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("getVersion");
            }
        }
    }

    /// <summary>
    /// Works only while connected. start becomes true even off Android because the assignment sits
    /// outside the platform check; when disconnected it logs an error and leaves start unchanged.
    /// </summary>
    public static void openIdentify()
    {
        if (connected)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            { }

            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("openIdentification");
                }
            }

            start = true;
        }
        else
        {
            Debug.Log("Error: 断开");
        }
    }

    /// <summary>
    /// Same flow as openIdentify with a different Java method, except that a call made while
    /// disconnected is ignored without any log.
    /// </summary>
    public static void openIdentify100()
    {
        if (connected)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            { }

            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("openIdentification100");
                }
            }

            start = true;
        }
    }

    /// <summary>
    /// Same connected gate and start update as openIdentify100, calling openIdentification300
    /// instead.
    /// </summary>
    public static void openIdentify300()
    {
        if (connected)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            { }

            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("openIdentification300");
                }
            }

            start = true;
        }
    }

    /// <summary>
    /// Same pattern again with openIdentification400.
    /// </summary>
    public static void openIdentify400()
    {
        if (connected)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            { }

            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("openIdentification400");
                }
            }

            start = true;
        }
    }

    /// <summary>
    /// Resets start only while connected; if connected is already false, start keeps its last
    /// value.
    /// </summary>
    public static void closeIdentify()
    {
        if (connected)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            { }

            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("closeIdentification");
                }
            }

            start = false;
        }
    }

    /// <summary>
    /// Refused while either connected or connecting is true, so at most one connect request is
    /// outstanding according to these flags.
    /// </summary>
    public static void connectPad(string name)
    {
        if (!connected && !connecting)
        {
            // This is set before the platform check, so on any platform later connectPad and
            // StartScan calls return early until disconnectPad clears it, which it does only while
            // connected.
            connecting = true;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            { }

            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    // The pad name is passed to the activity unchanged.
                    currentActivity.Call("connectPad", name);
                }
            }
        }
    }

    /// <summary>
    /// Uses the same connected and connecting gate as connectPad; it does not set scaning.
    /// </summary>
    public static void StartScan()
    {
        // Any exception thrown inside is caught and discarded, so callers get no signal that the
        // scan request failed.
        try
        {
            if (!connected && !connecting)
            {
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                { }

                if (Application.platform == RuntimePlatform.Android)
                {
                    using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        currentActivity.Call("StartScanBLE");
                    }
                }
            }
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// Disconnects only while connected and only when the auto-disconnect preference allows it;
    /// otherwise all flags stay as they are.
    /// </summary>
    public static void disconnectPad()
    {
        if (connected)
        {
            // A missing key defaults to 1, so the disconnect goes ahead unless another value has
            // been stored; for example, a stored 0 leaves connected true and sends nothing.
            int autoDisconnect = PlayerPrefs.GetInt("Setting_Auto_Disconnect_BLE", 1);
            if (autoDisconnect == 1)
            {
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                { }

                if (Application.platform == RuntimePlatform.Android)
                {
                    using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        currentActivity.Call("Disconnect");
                    }
                }

                // Flags are cleared on every platform, after the Java call on Android, which lets
                // connectPad and StartScan run again.
                connected = false;
                connecting = false;

                // StopScan also sends the stop request on Android and clears scaning.
                StopScan();
            }
        }
    }

    /// <summary>
    /// Android only, with no connection check.
    /// </summary>
    public static void closeApp()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("CloseAll");
            }
        }
    }

    /// <summary>
    /// Passes the text to the activity on Android; elsewhere it is dropped.
    /// </summary>
    public static void OutputInfo(string info)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        { }

        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("UnityInfo", info);
            }
        }
    }

    /// <summary>
    /// scaning is cleared on every platform, although only Android sends the stop request.
    /// </summary>
    public static void StopScan()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        { }

        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("stopScan");

            }
        }
        scaning = false;
    }

    /// <summary>
    /// Changes no flag, and does not touch the Setting_Auto_Disconnect_BLE preference that
    /// disconnectPad reads.
    /// </summary>
    public static void stopAutoDisconnect()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        { }

        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("BidAutoDisconnect");
            }
        }
    }

    /// <summary>
    /// Counterpart of stopAutoDisconnect, with the same lack of flag or preference changes.
    /// </summary>
    public static void startAutoDisconnect()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        { }

        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("startAutoDisconnect");
            }
        }
    }

    /// <summary>
    /// On Android shows the given text through the activity; on every other platform the text is
    /// ignored and a fixed log line is written instead.
    /// </summary>
    public static void showInfo(string info)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("showToast", info);
            }
        }
        else
        {
            Debug.Log("再按一次退出");
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        { }

    }

    #region 华为渠道账号接口

    /// <summary>
    /// 华为登陆
    /// </summary>
    public static void HWLogin() {

        // Both the channel setting and the platform must match; if either differs, nothing
        // happens.
        if (Settings.Instance.CHANNEL_VERSION == "huawei") {
            if (Application.platform == RuntimePlatform.Android)
            {

                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("HWLogin");
                }
            }
        }
    }

    /// <summary>
    /// Passes true as the only argument to the activity's signIn method, under the same channel and
    /// platform gate as HWLogin.
    /// </summary>
    public static void HWSignIn()
    {

        if (Settings.Instance.CHANNEL_VERSION == "huawei")
        {
            if (Application.platform == RuntimePlatform.Android)
            {

                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("signIn",true);
                }
            }
        }
    }
    /// <summary>
    /// 华为登出
    /// </summary>
    public static void HWSignOut()
    {

        // Same channel and platform gate; no flags change here.
        if (Settings.Instance.CHANNEL_VERSION == "huawei")
        {
            if (Application.platform == RuntimePlatform.Android)
            {

                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("signOut");
                }
            }
        }
    }

    /// <summary>
    /// 华为支付
    /// </summary>
    public static void HWPay(string productNo)
    {
        // Forwards the product number; the Java call returns nothing, so this method reports no
        // payment outcome.
        if (Settings.Instance.CHANNEL_VERSION == "huawei")
        {
            if (Application.platform == RuntimePlatform.Android)
            {

                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("pmsPay", productNo);
                }
            }
        }
    }

    /// <summary>
    /// Asks for payment detail by request id under the same channel and platform gate.
    /// </summary>
    public static void HWOrderDetail(string req_id)
    {
        if (Settings.Instance.CHANNEL_VERSION == "huawei")
        {
            if (Application.platform == RuntimePlatform.Android)
            {

                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("getPayDetail", req_id);
                }
            }
        }
    }

    #endregion

    #region 微信

    /// <summary>
    /// Unlike the channel-gated payments above, this and OPPay check only the platform.
    /// </summary>
    public static void WXPay(string productNo)
    {
        if (Application.platform == RuntimePlatform.Android)
        {

            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("WXPayDetail", productNo);
            }
        }
    }

    public static void OPPay(string productNo)
    {
        if (Application.platform == RuntimePlatform.Android)
        {

            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("OPPayDetail", productNo);
            }
        }
    }
    #endregion


    /// <summary>
    /// 新增获取 unity启动的场景
    /// </summary>
    /// <returns></returns>
    public static string GetInitParams()
    {
        // Off Android this returns an empty string; on Android it returns whatever the activity
        // reports, and logs it either way.
        string returnValue=string.Empty;

        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                returnValue = jo.Call<string>("GetStartSceneName");
            }
        }

        Debug.Log("传递过来的值：" + returnValue);
        return returnValue;
    }

	#region 海信
	public static void HXLogin()
	{
		// Requires the channel setting to equal "hxtv" and the platform to be Android.
		if (Settings.Instance.CHANNEL_VERSION == "hxtv")
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				
				using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("HXLogin");
				}
			}
		}
	}
    
    /// <summary>
    /// 海信 url编码,用以记录房间
    /// </summary>
    /// <param name="oldurl"></param>
    /// <returns></returns>
    public static string HXUrlEncode(string oldurl)
    {
        // Stays empty unless both the channel and platform match, so callers must cope with an
        // empty result.
        string encodedUrl = string.Empty;
        if (Settings.Instance.CHANNEL_VERSION == "hxtv")
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    encodedUrl = jo.Call<string>("HXEncode", oldurl);
                    Debug.Log("返回：" + encodedUrl);
                }
            }
        }
        return encodedUrl;
    }

    /// <summary>
    /// 海信销户
    /// </summary>
    public static void HXInfo()
	{
		// The HXINFO preference is cleared first, on every platform and channel, before the gated
		// Java call.
		SetPlayerPrefs("HXINFO", string.Empty);
		if (Settings.Instance.CHANNEL_VERSION == "hxtv")
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				
				using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("HXInfo");
				}
			}
		}
	}

	/// <summary>
	/// 海信支付
	/// </summary>
	public static void HXPay(string productNo)
	{
		// Same "hxtv" and Android gate; the product number is passed through unchanged.
		if (Settings.Instance.CHANNEL_VERSION == "hxtv")
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				
				using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("HXPay",productNo);
				}
			}
		}
	}
	#endregion 海信
    
    /// <summary>
    /// Logs the message on every platform, then on Android also hands it to the activity.
    /// </summary>
    public static void GetDialog(string mes)
    {
        Debug.Log("异常：" + mes);

        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("unity2android", mes);
            }
        }
    }


    /// <summary>
    /// Returns an empty string when the key is absent, since no default is passed to
    /// PlayerPrefs.GetString.
    /// </summary>
    public static string GetPlayerPrefs(string key)
    {
        return PlayerPrefs.GetString(key);
    }

    /// <summary>
    /// Stores value_ under key, replacing any earlier string for that key.
    /// </summary>
    public static void SetPlayerPrefs(string key,string value_)
    {
        PlayerPrefs.SetString(key, value_);
    }

    public static void GetBloothView()
    {
        Debug.Log("获取蓝牙警告界面");

        // Only logs off Android.
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("BloothView");
            }
        }
    }

    /// <summary>
    /// Off Android, bloothSelfState keeps its previous value, which starts as true.
    /// </summary>
    public static void GetBloothState()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                String retsult =jo.Call<string>("BloothState");
                // Any reply other than "0" counts as on; for example, "1" and "2" both set true.
                if (retsult.Equals("0"))
                {
                    bloothSelfState=false;
                }
                else {
                    bloothSelfState=true;
                }
                Debug.Log("获取蓝牙状态"+bloothSelfState);
            }
        }
    }

    /// <summary>
    /// Starts the asset check at most once per true setting: the flag is cleared before StartCheck,
    /// so a second call does nothing until DownloadAsyc is set again.
    /// </summary>
    public static void DownlaodAsyn()
    {
        if (Settings.Instance.DownloadAsyc)
        {
            Settings.Instance.DownloadAsyc = false;
            AssetUpdateAsynManage.ins.StartCheck();
        }
    }

	/// <summary>
	/// Off Android, Hardwreadstr keeps its previous value, which starts empty.
	/// </summary>
	public static void GetHardwread()
	{
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                Hardwreadstr = jo.Call<string>("GetHARDWARE");
                // The stored value is lower case, so a reply of "ABC" is kept as "abc" and
                // comparisons against it must use lower case.
                Hardwreadstr = Hardwreadstr.ToLower();
                Debug.Log("获取hardwared" + Hardwreadstr);

            }
        }
    }

    /// <summary>
    /// Chooses the exit route by _type: 0 asks Unity to quit, 1 delegates to the activity, 2 kills
    /// the process at once, and any other value does nothing.
    /// </summary>
    public static void ExitApp(int _type = 0)
	{
		switch (_type)
		{
			//合适的关闭游戏方式
			case 0:
                Application.Quit();
				break;
			case 1:
                ApplicatExit();
				break;
			case 2:
				//非正常情况下强制杀死
				Process.GetCurrentProcess().Kill();
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Does nothing outside Android, so ExitApp(1) on other platforms leaves the app running.
	/// </summary>
	static void ApplicatExit()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("UnityAppQite");
            }

        }
    }

    /// <summary>
    /// Holds at most one callback: SetScenePreparedEvent replaces the previous one instead of
    /// adding to it.
    /// </summary>
    private static Action<bool> ScenePreparedEvent;
    /// <summary>
    /// Does nothing when no callback is set; otherwise passes openORclose straight through.
    /// </summary>
    public static void TriggerScenePreparedEvent(bool openORclose)
    {
        if (ScenePreparedEvent != null)
        {
            ScenePreparedEvent(openORclose);
        }
    }

    public static void SetScenePreparedEvent(Action<bool> callback)
    {
        ScenePreparedEvent = callback;
    }

    /// <summary>
    /// After this, TriggerScenePreparedEvent does nothing until a new callback is set.
    /// </summary>
    public static void ClearScenePreparedEvent()
    {
       ScenePreparedEvent = null;
    }

    /// <summary>
    /// Behaves the same as ExitApp(0).
    /// </summary>
    public static void Quite()
    {
        Application.Quit();
    }

    /// <summary>
    /// 获取使用次数
    /// </summary>
    /// <returns></returns>
    public static int GetInfo()
    {
        // Usage counter stored under "islogin"; returns 0 if it has never been written.
        return PlayerPrefs.GetInt("islogin");
    }

    /// <summary>
    /// 增加使用次数
    /// </summary>
    public static void SetInfo()
    {
        // Reads, adds one and writes back, so the first call stores 1 and the third stores 3.
        int a = PlayerPrefs.GetInt("islogin");
        a=a+1;   
        Debug.Log("使用次数"+a);
        PlayerPrefs.SetInt("islogin",a); //设置表示，已经使用过了
    }

    /// <summary>
    /// 获取设备唯一号
    /// </summary>
    /// <returns></returns>
    public static string GetDevID()
    {
        // Returns Unity's device identifier directly, with no caching or transformation here.
        return SystemInfo.deviceUniqueIdentifier;
    }

}

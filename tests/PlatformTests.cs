using System.Linq;
using GameServer;
using LuaInterface;
using UnityEngine;
using Xunit;
using Zenlarel;

public class PlatformTests
{
    /// <summary>
    /// Only "call" entries, shown as Method or Method:arg1,arg2, in the order they were made.
    /// </summary>
    static string[] ActivityCalls() { return AndroidJavaObject.Calls.Where(c => c.Kind == "call").Select(c => c.Method + (c.Args.Length > 0 ? ":" + string.Join(",", c.Args) : "")).ToArray(); }

    [Fact]
    public void BlePadCommandsReachTheActivityAndPadCallbacksReachLua()
    {
        GameMain main = TestHost.Boot();
        // Set after boot so the calls below go to the Android activity.
        Application.platform = RuntimePlatform.Android;
        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            L.DoString(@"
                got = {}
                local ble = BleManager.Instance
                for _, key in ipairs({ BleManager.EVENT_BLE_ON_CONNECTED, BleManager.EVENT_BLE_ON_RECEIVED, 'MACID' }) do
                    ble:AddListener(key, function(self, args) got[key] = args end, {})
                end
                ble:AddListener(BleManager.EVENT_BLE_ON_SCANED, function(self, args)
                    names = { ble.DeviceNames.Count, ble.DeviceNames:get(1) }
                end, {})
                IOSToUnity.RunBLE()
                IOSToUnity.StartScan()
                IOSToUnity.connectPad('OKIDS-2')");
            // SendMessage plays the native callbacks on GameMain's object; two comma-separated
            // names give Count 2, and get(1) is "OKIDS-2", the second.
            main.gameObject.SendMessage("okidsPadString", "OKIDS-1,OKIDS-2");
            main.gameObject.SendMessage("okidPadCmd", "ble_connected");
            L.DoString(@"
                IOSToUnity.connecting = false
                IOSToUnity.connected = true
                IOSToUnity.openIdentify()
                IOSToUnity.bleBattery()
                IOSToUnity.bleVersion()");
            // configTag is expected under ble_received with cmd "configTag" and data "11|22".
            main.gameObject.SendMessage("configTag", "11|22");
            main.gameObject.SendMessage("MacId", "AA:BB");
            L.DoString("IOSToUnity.closeIdentify() IOSToUnity.disconnectPad()");
            Engine.RunUntil(() => L["names"] != null, 3);
            L.DoString(@"
                connected = got.ble_connected:get('cmd')
                tag = got.ble_received:get('cmd') .. '=' .. got.ble_received:get('data')
                mac = got.MACID:get('macId')
                still = IOSToUnity.connected");
            Assert.Equal(new object[] { 2.0, "OKIDS-2" }, new[] { L.GetTable("names")[1], L.GetTable("names")[2] });
            Assert.Equal("ble_connected", L["connected"]);
            Assert.Equal("configTag=11|22", L["tag"]);
            Assert.Equal("AA:BB", L["mac"]);
            Assert.Equal(false, L["still"]);
        }
        // stopScan is never called from Lua yet is expected last, after Disconnect.
        Assert.Equal(new[] { "startBle", "StartScanBLE", "connectPad:OKIDS-2", "openIdentification", "getBattery", "getVersion", "closeIdentification", "Disconnect", "stopScan" }, ActivityCalls());
    }

    [Fact]
    public void HuaweiSignInAndPayReachTheActivityAndTheirCallbacksReachLua()
    {
        GameMain main = TestHost.Boot();
        Application.platform = RuntimePlatform.Android;
        // The channel setting decides which calls reach the activity.
        SettingManager.Instance.SetValue("CHANNEL_VERSION", "huawei");
        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            L.DoString(@"
                got = {}
                local hw = HuaweiManager.Instance
                for _, key in ipairs({ HuaweiManager.ON_HW_AUTHORIZED, HuaweiManager.ON_PAYSUCCESS, HuaweiManager.ON_Longin }) do
                    hw:AddListener(key, function(self, args) got[key] = args end, {})
                end
                HuaweiManager.SendAuthRequest()
                IOSToUnity.HWLogin()
                IOSToUnity.HWPay('p1')");
            SettingManager.Instance.SetValue("CHANNEL_VERSION", "hxtv");
            L.DoString("IOSToUnity.HXLogin() IOSToUnity.HXPay('p2') IOSToUnity.HWPay('not on this channel')");
            main.gameObject.SendMessage("HW_OnAuthorized", "{\"openId\":\"u1\"}");
            main.gameObject.SendMessage("HXRequestId", "r1");
            // Two pending ids; HXRestoreRequest asks for the details of each, in order r1 then r2.
            main.gameObject.SendMessage("HXRequestId", "r2");
            L.DoString("HuaweiManager.Instance:HXRestoreRequest()");
            // Paying r1 removes it, so deleting r1 afterwards gives false and deleting r2 gives
            // true.
            main.gameObject.SendMessage("HXPaySucessful", "r1");
            main.gameObject.SendMessage("HXTVPLoginSucessful", "tv-user");
            L.DoString(@"
                auth = got.On_Hw_Authorized:get('data')
                paid = got.On_Pay_Success:get('requestId')
                login = got.On_ON_Longin:get('data')
                left = { HuaweiManager.Instance:deleteReqestId('r1'), HuaweiManager.Instance:deleteReqestId('r2') }");
            Assert.Equal("{\"openId\":\"u1\"}", L["auth"]);
            Assert.Equal("r1", L["paid"]);
            Assert.Equal("tv-user", L["login"]);
            Assert.Equal(new object[] { false, true }, new[] { L.GetTable("left")[1], L.GetTable("left")[2] });
        }
        Assert.Equal(new[] { "signIn:True", "HWLogin", "pmsPay:p1", "HXLogin", "HXPay:p2", "getPayDetail:r1", "getPayDetail:r2" }, ActivityCalls());
    }

    [Fact]
    public void InAppPurchasePluginNotifiesLuaAndPostsToTheGameServer()
    {
        // This state comes from the booted game, unlike the bare states in the other tests.
        LuaState L = TestHost.BootLua();
        Application.platform = RuntimePlatform.IPhonePlayer;
        using (var server = new ApiServer(NetworkTests.FreePort()).Start())
        {
            SettingManager.Instance.SetValue("apiUrl", server.Url);
            L.DoString(@"
                got = {}
                IOSIAP.getInstance():Init()
                local plugin = UnityEngine.GameObject.Find('IAPPlugin'):GetComponent(typeof(IAPPlugin))
                plugin:AddListener('On_Verify', function(self, args) got.code, got.body = args:get('responseCode'), args:get('data') end, {})
                md5 = plugin:GetMD5('abc')
                local form = UnityEngine.WWWForm.New()
                form:AddField('receipt', 'receipt-1')
                local request = UnityEngine.Networking.UnityWebRequest.Post(Zenlarel.SettingManager.Instance.apiUrl .. '/weChat', form)
                plugin:StartCoroutine(plugin:sendService(request, 'On_Verify'))");
            Engine.RunUntil(() => L["got.code"] != null, 5);

            Assert.Equal(200.0, L["got.code"]);
            Assert.Contains("\"receipt\":\"receipt-1\"", (string)L["got.body"]);
            // The MD5 of 'abc', as 32 lowercase hex digits.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", L["md5"]);
        }
    }

    [Fact]
    public void AnAppStorePurchaseStaysUnpaid()
    {
        LuaState L = TestHost.BootLua();
        Application.platform = RuntimePlatform.IPhonePlayer;
        // Cleared so only this test's requests are compared; Init alone sends the first two.
        AppStorePlugin.Requests.Clear();
        L.DoString(@"
            answers = {}
            local iap = IOSIAP.getInstance()
            iap:Init()
            local plugin = UnityEngine.GameObject.Find('IAPPlugin'):GetComponent(typeof(IAPPlugin))
            plugin:AddListener('On_Pay_CallBack', function(self, args) answers[#answers + 1] = args:get('data') end, {})
            iap:BuyProductById('full_version')
            iap:RestoreProductById('full_version')
            bought = iap:CheckAlreadyBuy()");
        Assert.Equal(false, L["bought"]);
        // Both answers arrive with no wait: the buy reports "failed", the restore "not_purchased".
        Assert.Contains("\"state\":\"failed\"", (string)((LuaTable)L["answers"])[1]);
        Assert.Contains("\"state\":\"not_purchased\"", (string)((LuaTable)L["answers"])[2]);
        Assert.Equal(new[] { "InitIAPManager(IAPPlugin)", "IsProductAvailable()", "BuyProduct(full_version)", "RestoreProduct(full_version)" }, AppStorePlugin.Requests);
    }

    [Fact]
    public void AppUtilitiesOfIOSToUnityWorkFromLua()
    {
        TestHost.Boot();
        Application.platform = RuntimePlatform.Android;
        // The activity's preset answer, returned by GetInitParams.
        AndroidJavaObject.Answers["GetStartSceneName"] = "CourseScene";
        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            // SetInfo twice makes GetInfo return 2 and stores islogin as 2. After
            // ClearScenePreparedEvent the false trigger no longer reaches the handler, so prepared
            // stays true.
            L.DoString(@"
                IOSToUnity.GetDialog('load failed')
                IOSToUnity.showInfo('press again to exit')
                IOSToUnity.SetPlayerPrefs('nickname', 'Tom')
                IOSToUnity.SetInfo() IOSToUnity.SetInfo()
                r = { IOSToUnity.GetPlayerPrefs('nickname'), IOSToUnity.GetInfo(), IOSToUnity.GetInitParams(), IOSToUnity.GetDevID() ~= '' }
                IOSToUnity.GetBloothState() IOSToUnity.GetHardwread()
                IOSToUnity.SetScenePreparedEvent(function(open) prepared = open end)
                IOSToUnity.TriggerScenePreparedEvent(true)
                IOSToUnity.ClearScenePreparedEvent()
                IOSToUnity.TriggerScenePreparedEvent(false)
                IOSToUnity.ExitApp(1)
                IOSToUnity.ExitApp()");
            Assert.Equal(new object[] { "Tom", 2.0, "CourseScene", true }, Enumerable.Range(1, 4).Select(i => L.GetTable("r")[i]));
            Assert.Equal(true, L["prepared"]);
        }
        Assert.Equal(2, PlayerPrefs.GetInt("islogin"));
        // The two ExitApp calls make a single "UnityAppQite" call and set QuitRequested.
        Assert.Equal(new[] { "unity2android:load failed", "showToast:press again to exit", "GetStartSceneName", "BloothState", "GetHARDWARE", "UnityAppQite" }, ActivityCalls());
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void IOSDialogsReachTheIOSNativeStandIn()
    {
        TestHost.Boot();
        // Cleared so only the five calls below count; each is recorded with its arguments joined
        // by '|'.
        IOSNative.Shown.Clear();
        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            L.DoString(@"
                IOSNative.showDialog('Title', 'Quit?', 'Yes', 'No')
                IOSNative.showMessage('Title', 'Saved', 'OK')
                IOSNative.showRateUsPopUP('Rate', 'Like it?', 'Rate', 'Later', 'No')
                IOSNative.RedirectToWebPage('http://127.0.0.1/help')
                IOSNative.DismissCurrentAlert()");
        }
        Assert.Equal(new[] { "showDialog(Title|Quit?|Yes|No)", "showMessage(Title|Saved|OK)", "showRateUsPopUP(Rate|Like it?|Rate|Later|No)",
            "RedirectToWebPage(http://127.0.0.1/help)", "DismissCurrentAlert()" }, IOSNative.Shown);
    }
}

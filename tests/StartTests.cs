using System.IO;
using LuaInterface;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;
using Zenlarel;

public class StartTests
{
    [Fact]
    public void GameMainBootsTheModulesAndLoadsTheSettingsFile()
    {
        GameMain main = TestHost.Boot();
        JObject file = JObject.Parse(File.ReadAllText(Path.Combine(TestHost.Assets, "StreamingAssets", "Settings.json")));

        Assert.Same(main, GameMain.Instance);
        Assert.NotNull(AppFacade.Instance.GetModule<ReceptorManager>());
        Assert.Equal((string)file["apiUrl"], SettingManager.Instance.apiUrl);
        Assert.Equal((string)file["CHANNEL_VERSION"], Settings.Instance.CHANNEL_VERSION);
        Assert.Equal((int)file["initParams"]["TypeScene"], Settings.Instance.GetInitParam("TypeScene", -1));
        Assert.StartsWith(Application.persistentDataPath, GameSettings.DataPathV2);
        Assert.Equal("fallback", SettingManager.Instance.GetValue("no such key", "fallback"));
        Assert.Equal(7, SettingManager.Instance.GetInitParam(typeof(int), "no such key", 7));

        Settings.Instance.ModuleDirName = "course";
        Assert.EndsWith("/course/", GameSettings.ModuleResourcePath);
    }

    public class KeyListener : MonoBehaviour
    {
        public object[] received;
        void OnKey(object[] args) { received = args; }
    }

    [Fact]
    public void LuaReadsSettingsAndGameMainAndNotifiesAReceptor()
    {
        GameMain main = TestHost.Boot();
        main.tvVersion = true;
        GameObject target = new GameObject("target");
        Receptor receptor = target.AddComponent<Receptor>();
        KeyListener listener = target.AddComponent<KeyListener>();
        ReceptorManager.Instance.AddReceptor("OnKey", receptor);

        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            L.DoString(@"
                local s = Zenlarel.SettingManager.Instance
                api, channel, tv = s.apiUrl, s.CHANNEL_VERSION, GameMain.Instance.tvVersion
                missing = s:GetValue(typeof('System.String'), 'no such key', 'dflt')
                Zenlarel.ReceptorManager.Instance:Notify('OnKey', 3, 'three')");
            Assert.Equal(SettingManager.Instance.apiUrl, L["api"]);
            Assert.Equal(Settings.Instance.CHANNEL_VERSION, L["channel"]);
            Assert.Equal(true, L["tv"]);
            Assert.Equal("dflt", L["missing"]);
        }
        Assert.Equal(new object[] { 3.0, "three" }, listener.received);
    }
}

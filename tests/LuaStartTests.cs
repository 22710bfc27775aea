/*
 * Boots the game host and checks, through the main Lua state, five things: Lua starts and runs
 * Main before GameMain reports its start; missing files fail as Lua errors; Lua can reach scene
 * objects; bundle mode loads Lua from zip bundles listed in version files; and analytics calls
 * made from Lua are recorded. BootLua captures console output while booting and runs the engine
 * until GameMain's start line appears. Bundle and VersionFile build the bundle and list files that
 * bundle mode reads from a separate data folder.
 */
using System;
using System.IO;
using System.Linq;
using System.IO.Compression;
using LuaInterface;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

public class LuaStartTests
{
    // Boots GameMain until StartMain's callback has fired; returns what went to the console meanwhile.
    static string BootLua(string dataPath = null)
    {
        // Console output goes to a StringWriter and is restored in finally, so a failed boot does
        // not leave later code writing into the capture.
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            TestHost.Boot(dataPath);
            // Passing the captured text as the failure message shows what was printed if the start
            // line never appears.
            Assert.True(Engine.RunUntil(() => output.ToString().Contains("[GameMain] Lua started"), 10), output.ToString());
        }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    static void Bundle(string path, string entry, string lua)
    {
        // The folder is created first because ZipFile.Open in Create mode cannot create a file in
        // a missing directory.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
        using (var w = new StreamWriter(zip.CreateEntry(entry).Open())) w.Write(lua);
    }

    static void VersionFile(string path, params string[] bundles)
    {
        var items = new JArray();
        // Every item is written with hash 0, size 1 and group_ lua.
        foreach (var b in bundles) items.Add(new JObject { ["name"] = b, ["hash"] = "0", ["size"] = 1, ["group_"] = "lua" });
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, new JObject { ["version"] = "1.0.0", ["items"] = items }.ToString());
    }

    [Fact]
    public void ThePlayerStartsLuaAndMainRunsThenStartMainsCallbackFires()
    {
        string output = BootLua();
        Assert.Contains("[Main.lua] Main: Lua started", output);
        // Main.lua's line must come before GameMain's, so Main runs before StartMain's callback
        // fires.
        Assert.True(output.IndexOf("[Main.lua]") < output.IndexOf("[GameMain] Lua started"));
    }

    [Fact]
    public void AMissingLuaFileIsALuaError()
    {
        BootLua();
        LuaState L = LuaClient.GetMainState();
        // pcall turns the failed require into ok = false plus a message; the message shows the
        // module path with dots replaced by slashes.
        L.DoString("ok, err = pcall(require, 'no.such.file')");
        Assert.Equal(false, L["ok"]);
        Assert.Contains("no file 'no/such/file'", (string)L["err"]);
        // DoFile on a missing file instead raises LuaException on the C# side.
        Assert.Throws<LuaException>(() => L.DoFile("NoSuchFile.lua"));
    }

    [Fact]
    public void LuaFindsGameMainsObjectAndAModuleOnIt()
    {
        BootLua();
        LuaState L = LuaClient.GetMainState();
        L.DoString(@"
            local go = UnityEngine.GameObject.Find('GameMain')
            local network = go:GetComponent(typeof(NetworkManager))
            found = { go.name, network == NetworkManager.Instance, network.gameObject == go }
            missing = UnityEngine.GameObject.Find('NoSuchObject')");
        // Lua tables are indexed from 1, hence indexes 1 to 3 of found.
        Assert.Equal(new object[] { "GameMain", true, true }, new[] { L.GetTable("found")[1], L.GetTable("found")[2], L.GetTable("found")[3] });
        Assert.Null(L["missing"]);
    }

    [Fact]
    public void InBundleModeLuaStartsFromABundleAndLoadsMoreBundlesOnlyOnce()
    {
        // A separate data folder gets a copy of Settings.json with luaBundleMode on and
        // LoadLuaParams naming manifest/lua.json.
        string data = TestHost.NewFolder(), streaming = Path.Combine(data, "StreamingAssets");
        JObject settings = JObject.Parse(File.ReadAllText(Path.Combine(TestHost.Assets, "StreamingAssets", "Settings.json")));
        settings["luaBundleMode"] = true;
        settings["LoadLuaParams"] = new JArray("manifest/lua.json");
        Directory.CreateDirectory(streaming);
        File.WriteAllText(Path.Combine(streaming, "Settings.json"), settings.ToString());
        VersionFile(Path.Combine(streaming, "manifest/lua.json"), "lua/lua.unity3d");
        // The startup bundle's entry is Main.lua.bytes, and the assertion below expects its Main
        // to be the one that runs.
        Bundle(Path.Combine(streaming, "lua/lua.unity3d"), "Main.lua.bytes", "function Main() print('[Main.lua] from the bundle') end");
        // Each extra bundle holds m.lua.bytes returning its own letter, later required as a.m, b.m
        // and so on.
        foreach (var name in new[] { "a", "b", "c", "d" })
            Bundle(Path.Combine(streaming, "lua/lua_" + name + ".unity3d"), "m.lua.bytes", "return '" + name + "'");
        VersionFile(Path.Combine(streaming, "manifest/c.json"), "lua/lua_c.unity3d");
        VersionFile(Path.Combine(streaming, "manifest/d.json"), "lua/lua_d.unity3d");

        Assert.Contains("[Main.lua] from the bundle", BootLua(data));
        LuaState L = LuaClient.GetMainState();
        // The four loaders take a bare bundle name, a list of bundle paths, one version file, and
        // several version files. The last two pass an error to their callback, which is stored in
        // place of the required value when set.
        L.DoString(@"
            got = {}
            local m = LuaManager.Instance
            m:LoadLuaBundle('lua_a.unity3d', function() got[#got + 1] = require('a.m') end)
            m:LoadLuaBundles({ 'lua/lua_b.unity3d' }, function() got[#got + 1] = require('b.m') end)
            m:LoadLuaBundlesUsingVersionFile('manifest/c.json', function(err) got[#got + 1] = err or require('c.m') end)
            m:LoadLuaBundlesWithMultiManifests({ 'manifest/d.json' }, function(err) got[#got + 1] = err or require('d.m') end)");
        Assert.True(Engine.RunUntil(() => L.GetTable("got").Length == 4, 10));
        // Loading lua_a again must still call the callback.
        L.DoString(@"LuaManager.Instance:LoadLuaBundle('lua_a.unity3d', function() again = true end)
            memory = LuaManager.Instance:Collect()");
        Assert.Equal(true, L["again"]);
        var got = L.GetTable("got");
        // Results are sorted before comparing, since the callbacks may complete in any order.
        Assert.Equal(new[] { "a", "b", "c", "d" }, new[] { got[1], got[2], got[3], got[4] }.Select(o => (string)o).OrderBy(s => s));
        Assert.True((double)L["memory"] > 0);
    }

    [Fact]
    public void UmengEventsFromLuaReachTheAnalytics()
    {
        BootLua();
        // Clears earlier recordings so the list holds exactly the four calls below, in order.
        Umeng.Analytics.Recorded.Clear();
        LuaClient.GetMainState().DoString(@"local m = LuaManager.Instance
            m:UMengTj('open') m:UMengTjLabel('lesson', 'one') m:UMengStartLevel('l1') m:UMengFinishLevel('l1')");
        Assert.Equal(new[] { "Event:open", "Event:lesson:one", "StartLevel:l1", "FinishLevel:l1" },
            Umeng.Analytics.Recorded.ConvertAll(r => r.ToString()));
    }
}

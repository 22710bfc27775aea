/*
 * Bundle tests write zip archives under GameSettings.MainResourcePath and then start asynchronous
 * loads. They poll each load through StaticServer.Wait until it reports completion, and only then
 * assert on its errors, progress or loaded assets. Encrypted Lua bundles are built with the same
 * key derivation and layout the loader has to reverse. Settings such as luaEncryptMode and
 * simulateAssetBundleInResources are set on SettingManager.Instance before the loads that depend
 * on them. PutBundle reads MainResourcePath when it is called, so every test boots the host before
 * writing bundles.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using LuaInterface;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Zenlarel;

// Asset bundles (zip archives the test writes) and resources.
public class BundleTests
{
    /// <summary>
    /// The arguments after the bundle name alternate between entry name and entry text. For
    /// example, "hello.txt", "one" makes one entry, which is later loaded as asset "hello".
    /// </summary>
    static void PutBundle(string name, params string[] nameThenText)
    {
        string path = GameSettings.MainResourcePath + name;
        // The parent folder may not exist yet after a fresh boot, and WriteAllBytes does not
        // create folders.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, StaticServer.Zip(nameThenText));
    }

    /// <summary>
    /// The key is SHA-256 of the UTF-8 secret, which gives 32 bytes and therefore AES-256. The
    /// output is the random 16-byte IV followed by the ciphertext. With the default PKCS7 padding,
    /// a 10-byte input becomes a 16-byte body, so 32 bytes in all.
    /// </summary>
    static byte[] Encrypt(byte[] data, string secret)
    {
        using (var aes = Aes.Create())
        {
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(secret));
            aes.GenerateIV();
            var body = aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
            var result = new byte[16 + body.Length];
            aes.IV.CopyTo(result, 0);
            body.CopyTo(result, 16);
            return result;
        }
    }

    [Fact]
    public void LoadsPlainEncryptedAndSeveralBundlesWithProgress()
    {
        TestHost.Boot();
        PutBundle("b1", "hello.txt", "one");
        PutBundle("b2", "world.txt", "two");
        // Both settings must be in place before the Lua bundle operation starts, or it would read
        // the encrypted file as a plain zip.
        SettingManager.Instance.SetValue("luaEncryptMode", true);
        SettingManager.Instance.SetValue("luaSecret", "s3cret");
        Directory.CreateDirectory(GameSettings.MainResourcePath + "lua");
        File.WriteAllBytes(GameSettings.MainResourcePath + "lua/lua_main.unity3d", Encrypt(StaticServer.Zip("main.lua.bytes", "print(1)"), "s3cret"));

        var several = new AssetLoadMultiAssetBundlesOperation(new List<string> { "b1", "b2" });
        several.Start();
        var progress = new List<float>();
        // Update returns true while the loads are still running. Progress is sampled after every
        // step, so its final sample is the value seen once loading has finished.
        StaticServer.Wait(() => { bool running = several.Update(); progress.Add(several.Progress); return !running; });
        Assert.Null(several.Error);
        Assert.Equal(1f, progress[progress.Count - 1]);
        // Assets are looked up by entry name without its extension, so "world.txt" becomes
        // "world".
        Assert.Equal("two", several.LoadedAssetBundles["b2"].LoadAsset<TextAsset>("world").text);

        var lua = new AssetLoadMultiLuaBundlesOperation(new List<string> { "lua/lua_main.unity3d" });
        lua.Start();
        StaticServer.Wait(() => !lua.Update());
        Assert.Null(lua.Error);
        // Only the last extension is dropped, so entry "main.lua.bytes" is found as "main.lua".
        Assert.Equal("print(1)", lua.LoadedAssetBundles["lua/lua_main.unity3d"].LoadAsset<TextAsset>("main.lua").text);
    }

    [Fact]
    public void AMissingBundleEndsInAnError()
    {
        TestHost.Boot();
        var op = new AssetLoadMultiAssetBundlesOperation(new List<string> { "nope" });
        op.Start();
        StaticServer.Wait(() => !op.Update());
        Assert.Contains("Couldn't open file", op.Error);

        string error = null;
        // The manager reports the failure through the callback's second argument and also records
        // the bundle name among its failed asynchronous loads.
        AssetBundleManager.Instance.LoadAssetBundleAsync("nope", (ab, e) => error = e);
        StaticServer.Wait(() => error != null);
        Assert.True(AssetBundleManager.Instance.GetErrorAbsWithAsny().ContainsKey("nope"));
    }

    [Fact]
    public void LoadsAnAssetFromABundleAndTheManifest()
    {
        TestHost.Boot();
        PutBundle("b1", "hello.txt", "one");
        PutBundle("base", "AssetBundleManifest.json", "{\"bundles\":{\"b1\":{\"hash\":\"00\",\"dependencies\":[\"shared\"]},\"shared\":{\"hash\":\"01\"}}}");
        PutBundle("shared", "common.txt", "c");
        AssetBundle first = null, second = null, withDependency = null;
        AssetBundleManager.Instance.LoadAssetBundleAsync("b1", (ab, e) => first = ab);
        AssetBundleManager.Instance.LoadAssetBundleAsync("b1", (ab, e) => second = ab);
        // Two requests for the same bundle are both answered. After one unload the bundle is still
        // loaded, because another request still holds it.
        StaticServer.Wait(() => first != null && second != null);
        AssetBundleManager.Instance.UnloadAssetBundle("b1", false);
        string error;
        Assert.NotNull(AssetBundleManager.Instance.GetLoadedAssetBundle("b1", out error));

        var manifest = AssetBundleManager.Instance.LoadAssetAsync("base", "AssetBundleManifest", typeof(AssetBundleManifest));
        // The method group IsDone is passed directly as the polling predicate.
        StaticServer.Wait(manifest.IsDone);
        // The manifest JSON that the "base" bundle carries declares that b1 depends on shared.
        Assert.Equal(new[] { "shared" }, AssetBundleManager.Instance.AssetBundleManifestObject.GetAllDependencies("b1"));

        var asset = AssetBundleManager.Instance.LoadAssetAsync("b1", "hello", typeof(TextAsset));
        AssetBundleManager.Instance.LoadAssetBundleAsync("b1", (ab, e) => withDependency = ab);
        StaticServer.Wait(() => asset.IsDone() && withDependency != null);
        Assert.Null(asset.Error);
        Assert.Equal("one", asset.GetAsset<TextAsset>().text);
        // Once the manifest is loaded, loading b1 also loads its dependency "shared".
        Assert.NotNull(AssetBundleManager.Instance.GetLoadedAssetBundle("shared", out error));
    }

    [Fact]
    public void ResourceManagerLoadsFromResourcesBundlesAndScenes()
    {
        // A private data folder holds a copied Settings.json and a Resources tree, so Boot(data)
        // sees these files as built-in resources.
        string data = TestHost.NewFolder();
        Directory.CreateDirectory(data + "/StreamingAssets");
        File.Copy(TestHost.Assets + "/StreamingAssets/Settings.json", data + "/StreamingAssets/Settings.json");
        Directory.CreateDirectory(data + "/Resources/PrefabsInBundles/b1");
        File.WriteAllText(data + "/Resources/greeting.txt", "hi");
        File.WriteAllText(data + "/Resources/PrefabsInBundles/b1/hello.txt", "simulated");
        TestHost.Boot(data);
        PutBundle("b1", "hello.txt", "one");
        PutBundle("scenes", "Level1.unity", "");
        File.WriteAllBytes(GameSettings.MainResourcePath + "pic.png", new Texture2D(4, 2).EncodeToPNG());
        var rm = ResourceManager.Instance;
        var results = new Dictionary<string, object>();

        Assert.Equal("hi", ((TextAsset)rm.LoadAsset("greeting")).text);
        rm.LoadAssetAsync("greeting", o => results["async"] = o);
        rm.LoadAssetAsync("hello", "b1", typeof(TextAsset), (o, e) => results["bundle"] = o);
        // A null error is turned into "ok" so that the callback still adds a key.
        rm.LoadLevelAsync("Level1", "scenes", false, e => results["level"] = e ?? "ok");
        rm.UnloadUnusedAssetsAsync(() => results["unload"] = true);
        rm.LoadTextureAsync(GameSettings.MainResourcePath + "pic.png", t => results["texture"] = t);
        // Every callback writes its own key, so a count of five means all five asynchronous calls
        // have finished.
        StaticServer.Wait(() => results.Count == 5);
        // With simulation on, the same bundle request is served from
        // Resources/PrefabsInBundles/b1. That is why this result is "simulated" and not the
        // bundle's "one".
        SettingManager.Instance.SetValue("simulateAssetBundleInResources", true);
        rm.LoadAssetAsync("hello", "b1", typeof(TextAsset), (o, e) => results["simulated"] = o);
        StaticServer.Wait(() => results.Count == 6);

        Assert.Equal("hi", ((TextAsset)results["async"]).text);
        Assert.Equal("one", ((TextAsset)results["bundle"]).text);
        Assert.Equal("ok", results["level"]);
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        Assert.Equal(4, ((Texture2D)results["texture"]).width);
        Assert.Equal("simulated", ((TextAsset)results["simulated"]).text);
    }

    [Fact]
    public void LuaLoadsAssetsAndBundlesThroughGameResFactory()
    {
        LuaState L = TestHost.BootLua();
        PutBundle("b1", "hello.txt", "one");
        L.DoString(@"
            local f = GameResFactory.Instance
            f:LoadAssetAsync('hello', 'b1', function(asset, err) text = asset.text; assetErr = err end)
            f:LoadAssetBundleAsync('missing', function(ab, err) missingErr = err end)");
        // The wait covers both callbacks: a success for b1 and an error for the missing bundle.
        StaticServer.Wait(() => L["text"] != null && L["missingErr"] != null);
        Assert.Equal("one", L["text"]);
        Assert.Null(L["assetErr"]);
        L.DoString(@"
            local f = GameResFactory.Instance
            f:PrintLoadedAssetBundles()
            f:UnloadAssetBundle('b1', true)");
        string error;
        // Unloading from Lua with true removes b1 from the manager's loaded set.
        Assert.Null(AssetBundleManager.Instance.GetLoadedAssetBundle("b1", out error));
    }
}

/*
 * Drives the hot-update entry points against a StaticServer that serves a version file, an asset
 * list and the assets: FileHelper's single, module and multi-module updates, the Lua-bound
 * AssetUpdateOperation, and the background AssetUpdateAsynManage. Serve publishes version 1.0.1.
 * BumpATxt republishes the list as 1.0.2 with only a.txt's hash changed. Each test boots the host,
 * polls an operation until it is done, and checks the files under the resource paths and the
 * download records. Several tests force a failed install by putting a folder where a file must
 * land, then check that the new hash was not recorded.
 */
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;
using Zenlarel;

// Hot update of assets from a folder served on 127.0.0.1.
public class HotUpdateTests
{
    // Version 1.0.1 of a small asset set: a text file and a zip that unzips into its own folder.
    static StaticServer Serve(string listName = "assets.json", string versionName = "app.version")
    {
        var server = new StaticServer();
        server.Put(versionName, "1.0.1");
        server.Put("a.txt", "A1");
        // pack.zip holds three entries, one of them in a subfolder, so the tests can check that
        // nested paths survive unzipping under pack/.
        server.Put("pack.zip", StaticServer.Zip("x.txt", "X1", "y.txt", "Y1", "sub/z.txt", "Z1"));
        // The list names both assets with hashes h1 and z1, and its version matches the served
        // version file; later assertions look for these names and hashes in the download records.
        server.Put(listName, "{\"version\":\"1.0.1\",\"items\":[{\"name\":\"a.txt\",\"hash\":\"h1\",\"size\":2}," +
            "{\"name\":\"pack.zip\",\"hash\":\"z1\",\"size\":200}]}");
        // Every caller of Serve also gets resourceUrl pointing at this server, whether or not the
        // update under test takes the URL as an argument.
        SettingManager.Instance.SetValue("resourceUrl", server.Url);
        return server;
    }

    [Fact]
    public void UpdateAssetDownloadsUnzipsAndMovesThenIsUpToDate()
    {
        TestHost.Boot();
        using (var server = Serve())
        {
            // Starts below 0, so the later check for 1 shows that onChange fired at least once and
            // that its last report was full progress.
            float lastProgress = -1;
            var op = FileHelper.Instance.UpdateAsset("app.version", "assets.json", server.Url);
            // The handler is attached only after UpdateAsset returns, and the test still expects
            // the final report of 1 to reach it.
            op.onChange = p => lastProgress = p;
            // op.IsDone is passed as a method group, so Wait re-evaluates it on every poll.
            StaticServer.Wait(op.IsDone);
            string main = GameSettings.MainResourcePath;
            Assert.Null(op.Error);
            Assert.Equal(1f, lastProgress);
            Assert.Equal("A1", File.ReadAllText(main + "a.txt"));
            // Zip contents land in a folder named after the zip without its extension, here pack/,
            // keeping the inner sub/ folder.
            Assert.Equal("Y1", File.ReadAllText(main + "pack/y.txt"));
            Assert.Equal("Z1", File.ReadAllText(main + "pack/sub/z.txt"));
            // Both the version file and a record file naming each downloaded asset end up in the
            // main resource path.
            Assert.Equal("1.0.1", File.ReadAllText(main + "app.version"));
            Assert.Contains("pack.zip", File.ReadAllText(main + "assetDownloadedVersions.json"));

            // This goes through UpdateAssets with version 1.0.1 already installed; it must end
            // without an error and with a message containing "not lower".
            var again = FileHelper.Instance.UpdateAssets("app.version", "assets.json", server.Url);
            StaticServer.Wait(again.IsDone);
            Assert.Null(again.Error);
            Assert.Contains("not lower", again.Message);

            // A move that fails (a folder where a.txt goes) leaves a.txt unrecorded, so a later run fetches it again.
            BumpATxt(server, "assets.json", "app.version");
            File.Delete(main + "a.txt");
            Directory.CreateDirectory(main + "a.txt");
            // The served list is now 1.0.2 and differs from the recorded one only in a.txt's hash,
            // so a.txt is the changed entry this run has to install.
            var failed = FileHelper.Instance.UpdateAsset("app.version", "assets.json", server.Url);
            StaticServer.Wait(failed.IsDone);
            Assert.Equal(AssetUpdateOperation.Fail, failed.Error);
            Assert.DoesNotContain("h2", File.ReadAllText(main + "assetDownloadedVersions.json"));
        }
    }

    // Version 1.0.2: a.txt changes (hash h2), pack.zip stays.
    static void BumpATxt(StaticServer server, string listName, string versionName)
    {
        // The version file is raised along with the list; with an equal version the update stops
        // with the "not lower" message, as the earlier run shows.
        server.Put(versionName, "1.0.2");
        server.Put(listName, "{\"version\":\"1.0.2\",\"items\":[{\"name\":\"a.txt\",\"hash\":\"h2\",\"size\":2}," +
            "{\"name\":\"pack.zip\",\"hash\":\"z1\",\"size\":200}]}");
    }

    [Fact]
    public void ModuleUpdatesDownloadTheirLists()
    {
        TestHost.Boot();
        // Serves the same assets under module-specific list and version names, which are passed to
        // the module entry points below.
        using (var server = Serve("module.json", "module.version"))
        {
            // UpdateModuleAsset takes only the list name, the URL and a flag, false here; it is
            // expected to unpack pack.zip and to keep a copy of the list in the resource path.
            var module = FileHelper.Instance.UpdateModuleAsset("module.json", server.Url, false);
            StaticServer.Wait(module.IsDone);
            Assert.Null(module.Error);
            Assert.Equal("X1", File.ReadAllText(GameSettings.MainResourcePath + "pack/x.txt"));
            Assert.Equal("Z1", File.ReadAllText(GameSettings.MainResourcePath + "pack/sub/z.txt"));
            Assert.True(File.Exists(GameSettings.MainResourcePath + "module.json"));

            // Removing the installed file, the list copy and the unpacked folder sets up a second
            // install through UpdateOneModuleAsset, which must write module.version and bring back
            // pack/sub/z.txt.
            File.Delete(GameSettings.MainResourcePath + "a.txt");
            File.Delete(GameSettings.MainResourcePath + "module.json");
            Directory.Delete(GameSettings.MainResourcePath + "pack", true);
            var one = FileHelper.Instance.UpdateOneModuleAsset("module.version", "module.json", server.Url);
            StaticServer.Wait(one.IsDone);
            Assert.Null(one.Error);
            Assert.Equal("1.0.1", File.ReadAllText(GameSettings.MainResourcePath + "module.version"));
            Assert.Equal("Z1", File.ReadAllText(GameSettings.MainResourcePath + "pack/sub/z.txt"));

            // Bumps the module list and version the same way as the main ones, then repeats the
            // failed-install setup with a folder at a.txt.
            BumpATxt(server, "module.json", "module.version");
            File.Delete(GameSettings.MainResourcePath + "a.txt");
            Directory.CreateDirectory(GameSettings.MainResourcePath + "a.txt");
            var failed = FileHelper.Instance.UpdateOneModuleAsset("module.version", "module.json", server.Url);
            StaticServer.Wait(failed.IsDone);
            Assert.Equal(AssetUpdateOperation.Fail, failed.Error);
            // Module updates write to the same assetDownloadedVersions.json as the main update, so
            // the same absence check applies.
            Assert.DoesNotContain("h2", File.ReadAllText(GameSettings.MainResourcePath + "assetDownloadedVersions.json"));
        }
    }

    [Fact]
    public void AMissingRemoteVersionIsNotFoundAndABadListIsInvalid()
    {
        TestHost.Boot();
        // Nothing is published yet, so the request for app.version finds nothing, and the
        // operation must end with NotFound.
        using (var server = new StaticServer())
        {
            var missing = FileHelper.Instance.UpdateAsset("app.version", "assets.json", server.Url);
            StaticServer.Wait(missing.IsDone);
            Assert.Equal(AssetUpdateOperation.NotFound, missing.Error);

            server.Put("app.version", "1.0.1");
            // The only item's name starts with ../, which points outside the install folder; the
            // operation must end with Invalid.
            server.Put("assets.json", "{\"version\":\"1.0.1\",\"items\":[{\"name\":\"../evil.txt\",\"hash\":\"h\",\"size\":1}]}");
            var bad = FileHelper.Instance.UpdateAsset("app.version", "assets.json", server.Url);
            StaticServer.Wait(bad.IsDone);
            Assert.Equal(AssetUpdateOperation.Invalid, bad.Error);
        }
    }

    [Fact]
    public void LuaRunsAnUpdateWithAnOnChangeFunction()
    {
        TestHost.Boot();
        using (var server = Serve())
        using (var L = new LuaState())
        {
            // Binding exposes the C# types used by the script, such as AssetUpdateOperation, to
            // this Lua state.
            LuaBinder.Bind(L);
            L["url"] = server.Url;
            // AssetUpdateOperation.New in Lua takes the temp, install and resource folders
            // explicitly, so they are handed in as globals.
            L["tmp"] = GameSettings.DataPathV2 + "tmp/";
            L["install"] = GameSettings.DataPathV2 + "install/";
            L["res"] = GameSettings.MainResourcePath;
            // The script sets onChange after New and before Start, and counts each call.
            L.DoString(@"
                calls = 0
                op = AssetUpdateOperation.New('app.version', 'assets.json', url, tmp, install, res)
                op.onChange = function(p) calls = calls + 1; progress = p end
                op:Start()");
            // Each poll drives the operation by calling op:Update() and copies IsDone into the
            // global done, which the C# side reads.
            StaticServer.Wait(() => { L.DoString("op:Update() done = op:IsDone()"); return (bool)L["done"]; });
            L.DoString("err = op.Error");
            Assert.Null(L["err"]);
            // calls counts onChange invocations; progress keeps the last value reported, which
            // must be 1 to three decimal places.
            Assert.True((double)L["calls"] > 0);
            Assert.Equal(1.0, (double)L["progress"], 3);
            Assert.Equal("A1", File.ReadAllText(GameSettings.MainResourcePath + "a.txt"));
        }
    }

    [Fact]
    public void AsynManageUpdatesInTheBackgroundAndNotifiesHuaweiListeners()
    {
        TestHost.Boot();
        using (var server = Serve("manifest/asycassets.json", "manifest_version/asycassets.json"))
        using (var L = new LuaState())
        {
            // These two settings turn on update mode and background downloading. Serve has
            // published the list and version under the manifest/ and manifest_version/ names
            // passed above.
            SettingManager.Instance.SetValue("updateMode", true);
            SettingManager.Instance.SetValue("DownloadAsyc", true);
            LuaBinder.Bind(L);
            // The Lua listener sets notified when On_AsynDownload_Success is raised;
            // IOSToUnity.DownlaodAsyn then starts the background download.
            L.DoString(@"HuaweiManager.Instance:AddListener('On_AsynDownload_Success', function(self, args) notified = true end, {})
                IOSToUnity.DownlaodAsyn()");
            // The reference is read once here and compared again after one more engine frame, when
            // the test expects it to compare equal to null.
            var manage = AssetUpdateAsynManage.ins;
            // Waits on the Lua global, because only the listener observes completion.
            StaticServer.Wait(() => L["notified"] != null);
            Assert.Equal("A1", File.ReadAllText(GameSettings.MainResourcePath + "a.txt"));
            Engine.Frame();
            Assert.True(manage == null);
        }
    }

    [Fact]
    public void MultiUpdateRecordsDownloadsAndASecondRunDownloadsNothing()
    {
        TestHost.Boot();
        using (var server = new StaticServer())
        {
            // Each module m gets a version file under manifest_version/, a list under manifest/, a
            // text file m.txt and a zip with one entry.
            foreach (var m in new[] { "m1", "m2" })
            {
                server.Put("manifest_version/" + m + ".json", "1.0.0");
                server.Put("manifest/" + m + ".json", "{\"version\":\"1.0.0\",\"items\":[{\"name\":\"" + m + ".txt\",\"hash\":\"h\",\"size\":2}," +
                    "{\"name\":\"" + m + ".zip\",\"hash\":\"z\",\"size\":100}]}");
                server.Put(m + ".txt", m);
                server.Put(m + ".zip", StaticServer.Zip("inner.txt", m + " inner"));
            }
            // Two target folders are passed; the assertions expect m1.txt under the main path but
            // m2's unzipped entry under the module path, in a folder named m2.
            var paths = new System.Collections.Generic.List<string> { GameSettings.MainResourcePath, GameSettings.ModuleResourcePath };
            string tmp = GameSettings.DataPathV2 + "tmp/", install = GameSettings.DataPathV2 + "install/";
            // Each call builds a new operation over the same modules, server and folders, so later
            // runs see only what earlier runs left on disk and in the database.
            System.Func<AssetMultiUpdateOperation> run = () =>
            {
                var op = new AssetMultiUpdateOperation(new[] { "m1", "m2" }, server.Url, tmp, install, paths);
                op.Start();
                // Update is polled until it returns false, advancing the operation once per poll.
                StaticServer.Wait(() => !op.Update());
                return op;
            };
            var first = run();
            Assert.Null(first.Error);
            Assert.Equal("m1", File.ReadAllText(GameSettings.MainResourcePath + "m1.txt"));
            Assert.Equal("m2 inner", File.ReadAllText(GameSettings.ModuleResourcePath + "m2/inner.txt"));
            // Downloads are also recorded in the zenlarel-download database, in table
            // asset_download_files, looked up by name.
            Assert.NotNull(SQLiteManager.Instance.GetDbAccess("zenlarel-download").GetItem<AssetFileItem>("asset_download_files", "m2.zip", "name"));

            // With m1.txt gone from the server, the second run can only succeed if it fetches
            // nothing; equal versions make it stop with the "not lower" message and no error.
            File.Delete(server.Root + "/m1.txt");
            var second = run();
            Assert.Null(second.Error);
            Assert.Contains("not lower", second.Message);

            // A move that fails (a folder where m1.txt goes) leaves m1.txt's old record, so a later run fetches it again.
            server.Put("m1.txt", "m1 v2");
            // Raising m1 to 1.0.1 while m2 stays at 1.0.0 leaves m1 as the only module with
            // something newer to install.
            server.Put("manifest_version/m1.json", "1.0.1");
            server.Put("manifest/m1.json", "{\"version\":\"1.0.1\",\"items\":[{\"name\":\"m1.txt\",\"hash\":\"h2\",\"size\":5}]}");
            File.Delete(GameSettings.MainResourcePath + "m1.txt");
            Directory.CreateDirectory(GameSettings.MainResourcePath + "m1.txt");
            Assert.NotNull(run().Error);
            Assert.Equal("h", SQLiteManager.Instance.GetDbAccess("zenlarel-download").GetItem<AssetFileItem>("asset_download_files", "m1.txt", "name").hash);
        }
    }
}

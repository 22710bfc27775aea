/*
 * File tests drive FileHelper.Instance mostly from Lua scripts, which start coroutines that step
 * until every returned operation reports IsDone. The coroutine then stores its results in a global
 * table named got. The C# side polls with StaticServer.Wait until that global appears, and Got
 * turns the table into an array for the assertions. Download tests serve their files from a local
 * StaticServer, and paths come from GameSettings.DataPathV2 or MainResourcePath after booting.
 */
using System.IO;
using System.Linq;
using LuaInterface;
using UnityEngine;
using Xunit;
using Zenlarel;

// Files, downloads and unzip through FileHelper (from C# and from Lua).
public class FileTests
{
    /// <summary>
    /// This is a bare bound Lua state, without the setup that TestHost.BootLua performs. It is used
    /// after a plain TestHost.Boot.
    /// </summary>
    static LuaState Lua()
    {
        var L = new LuaState();
        LuaBinder.Bind(L);
        return L;
    }

    [Fact]
    public void FileUtilitiesWorkFromLua()
    {
        TestHost.Boot();
        string dir = GameSettings.DataPathV2;
        // These folders and the module file exist so that DelModleDir and DelDir have something to
        // remove.
        foreach (var d in new[] { "resource/main/manifest_version", "tmp", "install" }) Directory.CreateDirectory(dir + d);
        File.WriteAllText(dir + "resource/main/manifest_version/m.json", "1");
        using (var L = Lua())
        {
            L["dir"] = dir;
            L.DoString(@"
                local f = FileHelper.Instance
                f:CreateDir(dir .. 'a')
                f:CreateFile(dir .. 'a/c.txt', 'hello')
                f:CreateFile(dir .. 'a/c.txt', 'again')
                f:WriteToFile(dir .. 'a/w.bin', 'one')
                f:WriteToFile(dir .. 'a/w.bin', 'two')
                f:WriteToFile2(dir .. 'a/w2.bin', 'one')
                f:WriteToFile2(dir .. 'a/w2.bin', 'two')
                f:WriteFile('sub/t.txt', 'text', '')
                f:WriteFile('bytes/b.bin', '\1\2')
                FileHelper.copyDir(dir .. 'a', dir .. 'copy')
                copied = f:ExistsFile(dir .. 'copy/a/c.txt')
                f:DelModleDir('m.json')
                moduleGone = not f:ExistsFile(dir .. 'resource/main/manifest_version/m.json')
                f:DelDir()");
            Assert.Equal(true, L["copied"]);
            Assert.Equal(true, L["moduleGone"]);
        }
        // CreateFile adds a newline, and a second call leaves an existing file alone. WriteToFile
        // also keeps the first content, while WriteToFile2 replaces it.
        Assert.Equal("hello\n", File.ReadAllText(dir + "a/c.txt"));
        Assert.Equal("one", File.ReadAllText(dir + "a/w.bin"));
        Assert.Equal("two", File.ReadAllText(dir + "a/w2.bin"));
        // With a relative path, WriteFile writes under DataPathV2. The three-argument form writes
        // text, and the two-argument form writes the raw bytes 1 and 2.
        Assert.Equal("text", File.ReadAllText(dir + "sub/t.txt"));
        Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(dir + "bytes/b.bin"));
        Assert.False(Directory.Exists(dir + "tmp") || Directory.Exists(dir + "install"));
    }

    [Fact]
    public void LoadsLocalFilesAndTexturesAsynchronously()
    {
        LuaState L = TestHost.BootLua();
        string dir = GameSettings.MainResourcePath;
        Directory.CreateDirectory(dir);
        File.WriteAllText(dir + "cfg.txt", "main copy");
        File.WriteAllBytes(dir + "pic.png", new Texture2D(3, 2).EncodeToPNG());
        L["dir"] = dir;
        L.DoString(@"
            local f = FileHelper.Instance
            local file, builtIn, prefixed = f:LoadFile('cfg.txt', ''), f:LoadFile('Settings.json', ''), f:CheckFile('pic.png', dir)
            local tex = f:LoadTextureAsync(dir .. 'pic.png')
            coroutine.start(function()
                while not (file:IsDone() and builtIn:IsDone() and prefixed:IsDone() and tex:IsDone()) do coroutine.step() end
                local same = f:GetLoadedTexture(dir .. 'pic.png', nil) == tex.Texture
                held = tex.Texture
                local unloaded = f:UnloadTexture(dir .. 'pic.png')
                local gone, error = f:GetLoadedTexture(dir .. 'pic.png', nil)
                got = { file.WWW.text, file.WWW.bytes.Length, builtIn.WWW.text, prefixed.WWW.bytes.Length, tex.Error == nil,
                    tex.Texture.width, tex.Texture.height, same, unloaded, gone == nil, error }
            end)");
        StaticServer.Wait(() => L["got"] != null);

        object[] got = Got(L);
        // The byte count is 9 because "main copy" is nine ASCII bytes.
        Assert.Equal(new object[] { "main copy", 9.0 }, got.Take(2));
        Assert.Contains("resourceUrl", (string)got[2]);
        // The sizes are the PNG file's length, width 3 and height 2. The cache returns the same
        // texture, the unload succeeds, and a later lookup finds nothing.
        Assert.Equal(new object[] { (double)new FileInfo(dir + "pic.png").Length, true, 3.0, 2.0, true, true, true }, got.Skip(3).Take(7));
        Assert.Contains("Missing texture", (string)got[10]);
        // Unity's overloaded == treats a destroyed object as null, so this shows that
        // UnloadTexture destroyed the texture and did not only drop it from the cache.
        Assert.True((Texture2D)L["held"] == null);
    }

    [Fact]
    public void DownloadsFilesFromTheServer()
    {
        LuaState L = TestHost.BootLua();
        using (var server = new StaticServer())
        {
            server.Put("remote.txt", "hello");
            server.Put("a.bin", "AAAA");
            server.Put("b.bin", "BB");
            server.Put("multi/x.txt", "xx");
            server.Put("multi/y.txt", "yyy");
            string tmp = GameSettings.DataPathV2 + "tmp/", install = GameSettings.DataPathV2 + "install/";
            L["url"] = server.Url;
            L["tmp"] = tmp;
            L["install"] = install;
            L.DoString(@"
                local f = FileHelper.Instance
                local items = {}
                for i, name in ipairs({ 'x.txt', 'y.txt' }) do
                    items[i] = Zenlarel.AssetMultiHttpDownloadOperation.FileItem.New()
                    items[i].fileName, items[i].fileSize = name, i + 1
                end
                local remote, first = f:LoadRemoteFile(url .. 'remote.txt', 5), f:DownloadFile(url .. 'a.bin', 'a.bin')
                local second = f:DownloadFile(url .. 'b.bin', tmp .. 'b.bin', install .. 'b.bin')
                local multi = f:MultiDownloadFile(items, tmp, install, url .. 'multi/', false, 20000)
                coroutine.start(function()
                    while not (remote:IsDone() and first:IsDone() and second:IsDone() and multi:IsDone()) do coroutine.step() end
                    got = { remote.RequestTxt, first.DownloadSize, second.Error == nil, multi.Error == nil, multi.TotalFileSize, multi.DownloadSize }
                end)");
            StaticServer.Wait(() => L["got"] != null);

            Assert.Equal(new object[] { "hello", 4.0, true, true, 5.0, 5.0 }, Got(L));
            Assert.Equal("AAAA", File.ReadAllText(GameSettings.MainResourcePath + "a.bin"));
            Assert.Equal("BB", File.ReadAllText(install + "b.bin"));
            Assert.False(File.Exists(tmp + "b.bin"));
            Assert.Equal("xx", File.ReadAllText(install + "x.txt"));
            Assert.Equal("yyy", File.ReadAllText(install + "y.txt"));
        }
    }

    [Fact]
    public void AMissingFileOnTheServerEndsInAnError()
    {
        LuaState L = TestHost.BootLua();
        using (var server = new StaticServer())
        {
            L["url"] = server.Url;
            L["dir"] = GameSettings.DataPathV2;
            L.DoString(@"
                local f = FileHelper.Instance
                local download, remote = f:DownloadFile(url .. 'missing.bin', 'missing.bin'), f:LoadRemoteFile(url .. 'missing.txt', 5)
                local item = Zenlarel.AssetMultiHttpDownloadOperation.FileItem.New()
                item.fileName, item.fileSize = 'missing.bin', 1
                local multi = f:MultiDownloadFile({ item }, dir .. 'tmp', dir .. 'install', url, false, 20000)
                coroutine.start(function()
                    while not (download:IsDone() and remote:IsDone() and multi:IsDone()) do coroutine.step() end
                    got = { download.Error, remote.Error, tostring(multi.Error) }
                end)");
            StaticServer.Wait(() => L["got"] != null);
            // Each of the three download paths must report the server's 404, and the failed
            // download must not leave a file behind.
            Assert.All(Got(L), error => Assert.Contains("404", (string)error));
            Assert.False(File.Exists(GameSettings.MainResourcePath + "missing.bin"));
        }
    }

    [Fact]
    public void UnzipsSeveralZipsWithProgressAndRefusesZipSlip()
    {
        LuaState L = TestHost.BootLua();
        string dir = GameSettings.DataPathV2;
        Directory.CreateDirectory(dir);
        File.WriteAllBytes(dir + "one.zip", StaticServer.Zip("a.txt", "A", "sub/b.txt", "B", "c.txt", "C"));
        File.WriteAllBytes(dir + "two.zip", StaticServer.Zip("d.txt", "D"));
        File.WriteAllBytes(dir + "evil.zip", StaticServer.Zip("../evil.txt", "E"));
        // Setting Password makes SharpZipLib encrypt the entry, and disposing the stream writes
        // the archive's central directory.
        using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(dir + "locked.zip")) { Password = "pw" })
        {
            zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("e.txt"));
            zip.Write(new byte[] { (byte)'E' }, 0, 1);
        }
        L["dir"] = dir;
        L.DoString(@"
            local function item(name, size, password)
                local it = FileListUnzipOperation.FileItem.New()
                it.fileName, it.fileSize, it.unzipedFolder, it.password = dir .. name .. '.zip', size, dir .. name .. '/', password
                return it
            end
            local f = FileHelper.Instance
            local op = f:MultiUnzipFile({ item('one', 300), item('two', 100), item('locked', 0, 'pw') }, true)
            local evil = f:MultiUnzipFile({ item('evil', 1) }, false)
            coroutine.start(function()
                local between = false
                while not (op:IsDone() and evil:IsDone()) do
                    between = between or op.UnzipedSize > 0 and op.UnzipedSize < 400
                    coroutine.step()
                end
                got = { op.Error == nil, op.TotalFileSize, op.UnzipedSize, between, evil.Error }
            end)");
        StaticServer.Wait(() => L["got"] != null);

        // The entry "../evil.txt" would land outside the target folder. That operation fails with
        // "Failed unzip", and nothing is written beside the zips.
        Assert.Equal(new object[] { true, 400.0, 400.0, true, "Failed unzip" }, Got(L));
        Assert.Equal("B", File.ReadAllText(dir + "one/sub/b.txt"));
        Assert.Equal("D", File.ReadAllText(dir + "two/d.txt"));
        Assert.Equal("E", File.ReadAllText(dir + "locked/e.txt"));
        Assert.False(File.Exists(dir + "one.zip"));
        Assert.False(File.Exists(dir + "evil.txt"));
    }

    /// <summary>
    /// Lua indices start at 1 and numbers arrive as doubles. Length stops at the first nil, so the
    /// scripts turn values that may be nil into booleans first.
    /// </summary>
    static object[] Got(LuaState L)
    {
        LuaTable got = L.GetTable("got");
        return Enumerable.Range(1, got.Length).Select(i => got[i]).ToArray();
    }
}

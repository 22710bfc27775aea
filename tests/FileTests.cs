using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;
using Zenlarel;

// Step 3: files, downloads and unzip through FileHelper (from C# and from Lua).
public class FileTests
{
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
        Assert.Equal("hello\n", File.ReadAllText(dir + "a/c.txt"));
        Assert.Equal("one", File.ReadAllText(dir + "a/w.bin"));
        Assert.Equal("two", File.ReadAllText(dir + "a/w2.bin"));
        Assert.Equal("text", File.ReadAllText(dir + "sub/t.txt"));
        Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(dir + "bytes/b.bin"));
        Assert.False(Directory.Exists(dir + "tmp") || Directory.Exists(dir + "install"));
    }

    [Fact]
    public void LoadsLocalFilesAndTexturesAsynchronously()
    {
        TestHost.Boot();
        Directory.CreateDirectory(GameSettings.MainResourcePath);
        File.WriteAllText(GameSettings.MainResourcePath + "cfg.txt", "main copy");
        File.WriteAllBytes(GameSettings.MainResourcePath + "pic.png", new Texture2D(3, 2).EncodeToPNG());
        AssetLoadFileOperation fromLua;
        using (var L = Lua())
        {
            L.DoString("op = FileHelper.Instance:LoadFile('cfg.txt', '')");
            fromLua = (AssetLoadFileOperation)L["op"];
        }
        var builtIn = FileHelper.Instance.LoadFile("Settings.json");
        var prefixed = FileHelper.Instance.CheckFile("pic.png", GameSettings.MainResourcePath);
        string pic = GameSettings.MainResourcePath + "pic.png";
        var texOp = FileHelper.Instance.LoadTextureAsync(pic);
        StaticServer.Wait(() => fromLua.IsDone() && builtIn.IsDone() && prefixed.IsDone() && texOp.IsDone());

        Assert.Equal("main copy", fromLua.WWW.text);
        Assert.Contains("resourceUrl", builtIn.WWW.text);
        Assert.Equal(3, prefixed.WWW.texture.width);
        Assert.Null(texOp.Error);
        string error;
        Assert.Same(texOp.Texture, FileHelper.Instance.GetLoadedTexture(pic, out error));
        Assert.True(FileHelper.Instance.UnloadTexture(pic));
        Assert.Null(FileHelper.Instance.GetLoadedTexture(pic, out error));
        Assert.Contains("Missing texture", error);
    }

    [Fact]
    public void DownloadsFilesFromTheServer()
    {
        TestHost.Boot();
        using (var server = new StaticServer())
        {
            server.Put("remote.txt", "hello");
            server.Put("a.bin", "AAAA");
            server.Put("b.bin", "BB");
            server.Put("multi/x.txt", "xx");
            server.Put("multi/y.txt", "yyy");
            string tmp = GameSettings.DataPathV2 + "tmp/", install = GameSettings.DataPathV2 + "install/";
            AssetLoadRemoteFileOperation remote;
            AssetHttpDownloadOperation second;
            using (var L = Lua())
            {
                L["url"] = server.Url;
                L["tmp"] = tmp;
                L["install"] = install;
                L.DoString(@"
                    remote = FileHelper.Instance:LoadRemoteFile(url .. 'remote.txt', 5)
                    second = FileHelper.Instance:DownloadFile(url .. 'b.bin', tmp .. 'b.bin', install .. 'b.bin')");
                remote = (AssetLoadRemoteFileOperation)L["remote"];
                second = (AssetHttpDownloadOperation)L["second"];
            }
            var first = FileHelper.Instance.DownloadFile(server.Url + "a.bin", "a.bin");
            var multi = FileHelper.Instance.MultiDownloadFile(new[] {
                new AssetMultiHttpDownloadOperation.FileItem { fileName = "x.txt", fileSize = 2 },
                new AssetMultiHttpDownloadOperation.FileItem { fileName = "y.txt", fileSize = 3 } },
                tmp, install, server.Url + "multi/", false);
            StaticServer.Wait(() => remote.IsDone() && first.IsDone() && second.IsDone() && multi.IsDone());

            Assert.Equal("hello", remote.RequestTxt);
            Assert.True(remote.IsDone());
            Assert.Equal("AAAA", File.ReadAllText(GameSettings.MainResourcePath + "a.bin"));
            Assert.Equal("BB", File.ReadAllText(install + "b.bin"));
            Assert.False(File.Exists(tmp + "b.bin"));
            Assert.Equal("xx", File.ReadAllText(install + "x.txt"));
            Assert.Equal("yyy", File.ReadAllText(install + "y.txt"));
            Assert.Null(multi.Error);
            Assert.Equal(5, multi.TotalFileSize);
            Assert.Equal(multi.TotalFileSize, multi.DownloadSize);
        }
    }

    [Fact]
    public void AMissingFileOnTheServerEndsInAnError()
    {
        TestHost.Boot();
        using (var server = new StaticServer())
        {
            var download = FileHelper.Instance.DownloadFile(server.Url + "missing.bin", "missing.bin");
            var remote = FileHelper.Instance.LoadRemoteFile(server.Url + "missing.txt", 5);
            StaticServer.Wait(() => download.IsDone() && remote.IsDone());
            Assert.Contains("404", download.Error);
            Assert.Contains("404", remote.Error);
            Assert.False(File.Exists(GameSettings.MainResourcePath + "missing.bin"));
        }
    }

    [Fact]
    public void UnzipsSeveralZipsWithProgressAndRefusesZipSlip()
    {
        TestHost.Boot();
        string dir = GameSettings.DataPathV2;
        Directory.CreateDirectory(dir);
        File.WriteAllBytes(dir + "one.zip", StaticServer.Zip("a.txt", "A", "sub/b.txt", "B", "c.txt", "C"));
        File.WriteAllBytes(dir + "two.zip", StaticServer.Zip("d.txt", "D"));
        var op = FileHelper.Instance.MultiUnzipFile(new[] {
            new FileListUnzipOperation.FileItem { fileName = dir + "one.zip", fileSize = 300, unzipedFolder = dir + "one/" },
            new FileListUnzipOperation.FileItem { fileName = dir + "two.zip", fileSize = 100, unzipedFolder = dir + "two/" } }, true);
        var seen = new System.Collections.Generic.List<long>();
        StaticServer.Wait(() => { seen.Add(op.UnzipedSize); return op.IsDone(); });
        Assert.Null(op.Error);
        Assert.Equal(400, op.TotalFileSize);
        Assert.Contains(seen, size => size > 0 && size < 400);
        Assert.Equal(400, op.UnzipedSize);
        Assert.Equal("B", File.ReadAllText(dir + "one/sub/b.txt"));
        Assert.Equal("D", File.ReadAllText(dir + "two/d.txt"));
        Assert.False(File.Exists(dir + "one.zip"));

        File.WriteAllBytes(dir + "evil.zip", StaticServer.Zip("../evil.txt", "E"));
        var evil = FileHelper.Instance.MultiUnzipFile(new[] {
            new FileListUnzipOperation.FileItem { fileName = dir + "evil.zip", fileSize = 1, unzipedFolder = dir + "evil/" } }, false);
        StaticServer.Wait(() => evil.IsDone() && evil.Error != null);
        Assert.False(File.Exists(dir + "evil.txt"));
    }
}

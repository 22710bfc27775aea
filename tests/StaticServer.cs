using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;

// Serves a folder the test writes as plain static files on 127.0.0.1 (404 for a missing file).
sealed class StaticServer : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    public readonly string Root = TestHost.NewFolder();
    public readonly string Url;

    public StaticServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = "http://127.0.0.1:" + port + "/";
        listener.Prefixes.Add(Url);
        listener.Start();
        Task.Run(Serve);
    }

    async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext ctx;
            try { ctx = await listener.GetContextAsync(); } catch (Exception) { return; }
            string path = Path.Combine(Root, Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath.TrimStart('/')));
            if (File.Exists(path))
            {
                byte[] data = File.ReadAllBytes(path);
                ctx.Response.ContentLength64 = data.Length;
                ctx.Response.OutputStream.Write(data, 0, data.Length);
            }
            else ctx.Response.StatusCode = 404;
            ctx.Response.Close();
        }
    }

    public string Put(string name, string text) { return Put(name, System.Text.Encoding.UTF8.GetBytes(text)); }

    public string Put(string name, byte[] data)
    {
        string path = Path.Combine(Root, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, data);
        return path;
    }

    // A zip archive of name → text entries (also what a bundle is).
    public static byte[] Zip(params string[] nameThenText)
    {
        var ms = new MemoryStream();
        using (var zip = new System.IO.Compression.ZipArchive(ms, System.IO.Compression.ZipArchiveMode.Create, true))
            for (int i = 0; i < nameThenText.Length; i += 2)
                using (var w = new StreamWriter(zip.CreateEntry(nameThenText[i]).Open())) w.Write(nameThenText[i + 1]);
        return ms.ToArray();
    }

    // Runs frames until the operation is done (or the time runs out).
    public static void Wait(Func<bool> done, float seconds = 15) { Assert(Engine.RunUntil(done, seconds)); }
    static void Assert(bool ok) { if (!ok) throw new TimeoutException("operation did not finish"); }

    public void Dispose() { listener.Stop(); listener.Close(); }
}

// Stand-in for UnityEngine.Networking.UnityWebRequest and its handlers: SendWebRequest()/Send() starts a real request (file://, a plain path, or http(s)
// via System.Net.Http) on a task; isDone is polled per frame. HTTP status >= 400 gives isHttpError with error "HTTP/1.1 404 Not Found";
// an unreachable host or missing file gives isNetworkError ("Cannot connect to destination host" / "Cannot resolve destination host"), responseCode 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine.Networking
{
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress = 0, Success = 1, ConnectionError = 2, ProtocolError = 3, DataProcessingError = 4 }
        public const string kHttpVerbGET = "GET", kHttpVerbHEAD = "HEAD", kHttpVerbPOST = "POST", kHttpVerbPUT = "PUT", kHttpVerbCREATE = "CREATE", kHttpVerbDELETE = "DELETE";

        readonly Dictionary<string, string> requestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        WebTransfer transfer;
        UnityWebRequestAsyncOperation operation;
        bool disposed;

        public UnityWebRequest() { method = kHttpVerbGET; }
        public UnityWebRequest(string url) : this() { this.url = url; }
        public UnityWebRequest(Uri uri) : this(uri.ToString()) { }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public UnityWebRequest(Uri uri, string method) : this(uri.ToString(), method) { }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public Uri uri { get { return new Uri(url); } set { url = value.ToString(); } }
        public string method { get; set; }
        public int timeout { get; set; }
        public int redirectLimit { get; set; } = 32;
        public bool chunkedTransfer { get; set; }
        public bool useHttpContinue { get; set; } = true;
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;
        public bool disposeCertificateHandlerOnDispose { get; set; } = true;
        public CertificateHandler certificateHandler { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }

        public bool isDone { get { return transfer != null && transfer.IsDone; } }
        public bool isModifiable { get { return transfer == null; } }
        public bool isNetworkError { get { return isDone && transfer.NetworkError; } }
        public bool isHttpError { get { return isDone && transfer.HttpError; } }
        [Obsolete("use isNetworkError")] public bool isError { get { return isNetworkError; } }
        public Result result { get { return !isDone ? Result.InProgress : transfer.NetworkError ? Result.ConnectionError : transfer.HttpError ? Result.ProtocolError : Result.Success; } }
        public string error { get { return isDone ? transfer.Error : null; } }
        public long responseCode { get { return transfer == null ? -1 : isDone ? transfer.ResponseCode : 0; } }
        public float downloadProgress { get { return transfer == null ? -1 : transfer.DownloadProgress; } }
        public float uploadProgress { get { return transfer == null ? -1 : isDone ? 1 : transfer.UploadProgress; } }
        public ulong downloadedBytes { get { return transfer == null ? 0 : (ulong)transfer.Downloaded; } }
        public ulong uploadedBytes { get { return isDone && uploadHandler != null && uploadHandler.data != null ? (ulong)uploadHandler.data.Length : 0; } }

        public void SetRequestHeader(string name, string value)
        {
            if (transfer != null) throw new InvalidOperationException("UnityWebRequest has already been sent; cannot modify headers");
            requestHeaders[name] = value;
        }
        public string GetRequestHeader(string name) { string v; return requestHeaders.TryGetValue(name, out v) ? v : null; }
        public string GetResponseHeader(string name) { string v; return isDone && transfer.ResponseHeaders.TryGetValue(name, out v) ? v : null; }
        public Dictionary<string, string> GetResponseHeaders() { return isDone ? new Dictionary<string, string>(transfer.ResponseHeaders) : null; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (operation != null) throw new InvalidOperationException("UnityWebRequest has already been sent");
            var t = new WebTransfer();
            var headers = new Dictionary<string, string>(requestHeaders, StringComparer.OrdinalIgnoreCase);
            byte[] body = uploadHandler != null ? uploadHandler.data : null;
            if (body != null && !headers.ContainsKey("Content-Type")) headers["Content-Type"] = uploadHandler.contentType ?? "application/octet-stream";
            var dh = downloadHandler;
            t.OnFinished = x => { if (dh != null) dh.Receive(x.Data, x.NetworkError); };
            transfer = t;
            operation = new UnityWebRequestAsyncOperation { webRequest = this };
            operation.doneCheck = () => t.IsDone;
            operation.progressCheck = () => t.DownloadProgress;
            t.Start(url, method ?? kHttpVerbGET, body, headers, timeout);
            return operation;
        }
        [Obsolete("use SendWebRequest")] public AsyncOperation Send() { return SendWebRequest(); }
        public void Abort() { if (transfer != null) transfer.Abort(); }
        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            if (transfer != null && !transfer.IsDone) transfer.Abort();
            if (disposeDownloadHandlerOnDispose && downloadHandler != null) downloadHandler.Dispose();
            if (disposeUploadHandlerOnDispose && uploadHandler != null) uploadHandler.Dispose();
        }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }
        public static UnityWebRequest Get(Uri uri) { return Get(uri.ToString()); }
        public static UnityWebRequest Delete(string uri) { return new UnityWebRequest(uri, kHttpVerbDELETE); }
        public static UnityWebRequest Head(string uri) { return new UnityWebRequest(uri, kHttpVerbHEAD); }
        public static UnityWebRequest Put(string uri, byte[] bodyData) { return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData)); }
        public static UnityWebRequest Put(string uri, string bodyData) { return Put(uri, Encoding.UTF8.GetBytes(bodyData ?? "")); }
        /// <summary>As Unity 2018/2019: the string is URL-escaped and sent as application/x-www-form-urlencoded.</summary>
        public static UnityWebRequest Post(string uri, string postData)
        {
            var data = string.IsNullOrEmpty(postData) ? null : Encoding.UTF8.GetBytes(WWW.EscapeURL(postData));
            var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(data));
            r.uploadHandler.contentType = "application/x-www-form-urlencoded";
            return r;
        }
        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            var data = formData == null ? null : formData.data;
            var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(data != null && data.Length > 0 ? data : null));
            if (formData != null) foreach (var h in formData.headers) r.SetRequestHeader(h.Key, h.Value);
            return r;
        }
        public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields)
        {
            var f = new WWWForm();
            foreach (var kv in formFields) f.AddField(kv.Key, kv.Value);
            return Post(uri, f);
        }
        public static UnityWebRequest Post(string uri, string postData, string contentType)
        {
            var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData ?? "")));
            r.uploadHandler.contentType = contentType;
            return r;
        }
        public static UnityWebRequest GetAssetBundle(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerAssetBundle(uri, 0), null); }
        public static UnityWebRequest GetAssetBundle(string uri, uint crc) { return GetAssetBundle(uri); }
        public static UnityWebRequest GetAssetBundle(string uri, uint version, uint crc) { return GetAssetBundle(uri); }
        public static UnityWebRequest GetAssetBundle(string uri, Hash128 hash, uint crc) { return GetAssetBundle(uri); }
        public static UnityWebRequest GetTexture(string uri) { return UnityWebRequestTexture.GetTexture(uri); }
        public static string EscapeURL(string s) { return WWW.EscapeURL(s); }
        public static string UnEscapeURL(string s) { return WWW.UnEscapeURL(s); }
    }

    public class DownloadHandler : IDisposable
    {
        byte[] received;
        volatile bool done;
        public bool isDone { get { return done; } }
        public byte[] data { get { return GetData(); } }
        public string text { get { return GetText(); } }
        public string error { get; internal set; }
        protected virtual byte[] GetData() { return received; }
        protected virtual string GetText()
        {
            var d = GetData();
            if (d == null) return null;
            int skip = d.Length >= 3 && d[0] == 0xEF && d[1] == 0xBB && d[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(d, skip, d.Length - skip);
        }
        /// <summary>Called on the request's worker thread with the whole body when the request ends.</summary>
        internal virtual void Receive(byte[] body, bool failed) { received = body ?? new byte[0]; done = true; }
        public virtual void Dispose() { }
    }
    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        public static string GetContent(UnityWebRequest www) { return www.downloadHandler == null ? null : www.downloadHandler.text; }
    }
    /// <summary>Writes the body to the file when the request succeeds (the folder is created).</summary>
    public sealed class DownloadHandlerFile : DownloadHandler
    {
        readonly string path;
        public bool removeFileOnAbort { get; set; }
        public DownloadHandlerFile(string path) { this.path = path; }
        public DownloadHandlerFile(string path, bool append) { this.path = path; }
        protected override byte[] GetData() { throw new NotSupportedException("Raw data access is not supported"); }
        protected override string GetText() { throw new NotSupportedException("String access is not supported"); }
        internal override void Receive(byte[] body, bool failed)
        {
            if (!failed)
            {
                var dir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.WriteAllBytes(path, body ?? new byte[0]);
            }
            else if (removeFileOnAbort && File.Exists(path)) File.Delete(path);
            base.Receive(new byte[0], failed);
        }
    }
    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D tex;
        byte[] body;
        public DownloadHandlerTexture() { }
        public DownloadHandlerTexture(bool readable) { }
        internal override void Receive(byte[] b, bool failed) { body = b; base.Receive(b, failed); }
        public Texture2D texture
        {
            get { if (tex == null && body != null) { tex = new Texture2D(2, 2); if (!tex.LoadImage(body)) { tex.width = 8; tex.height = 8; } } return tex; }
        }
        public static Texture2D GetContent(UnityWebRequest www) { var h = www.downloadHandler as DownloadHandlerTexture; return h == null ? null : h.texture; }
    }
    public sealed class DownloadHandlerAssetBundle : DownloadHandler
    {
        AssetBundle bundle; bool made;
        public DownloadHandlerAssetBundle(string url, uint crc) { }
        public DownloadHandlerAssetBundle(string url, uint version, uint crc) { }
        public DownloadHandlerAssetBundle(string url, Hash128 hash, uint crc) { }
        public AssetBundle assetBundle
        {
            get { if (!made && isDone) { made = true; var d = base.GetData(); if (d != null && d.Length > 0) bundle = AssetBundle.LoadFromMemory(d); } return bundle; }
        }
        public static AssetBundle GetContent(UnityWebRequest www) { var h = www.downloadHandler as DownloadHandlerAssetBundle; return h == null ? null : h.assetBundle; }
    }
    public sealed class DownloadHandlerAudioClip : DownloadHandler
    {
        readonly string url;
        public DownloadHandlerAudioClip(string url, AudioType audioType) { this.url = url; }
        public AudioClip audioClip { get { return isDone ? new AudioClip { name = url } : null; } }
        public static AudioClip GetContent(UnityWebRequest www) { var h = www.downloadHandler as DownloadHandlerAudioClip; return h == null ? null : h.audioClip; }
    }
    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) { return new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerTexture(), null); }
        public static UnityWebRequest GetTexture(string uri, bool nonReadable) { return GetTexture(uri); }
    }
    public static class UnityWebRequestAssetBundle
    {
        public static UnityWebRequest GetAssetBundle(string uri) { return UnityWebRequest.GetAssetBundle(uri); }
        public static UnityWebRequest GetAssetBundle(string uri, uint crc) { return UnityWebRequest.GetAssetBundle(uri); }
        public static UnityWebRequest GetAssetBundle(string uri, uint version, uint crc) { return UnityWebRequest.GetAssetBundle(uri); }
    }
    public static class UnityWebRequestMultimedia
    {
        public static UnityWebRequest GetAudioClip(string uri, AudioType audioType) { return new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerAudioClip(uri, audioType), null); }
    }

    public class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }
        public string contentType { get; set; }
        public float progress { get { return 0; } }
        public virtual void Dispose() { }
    }
    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { this.data = data; }
    }
    public sealed class UploadHandlerFile : UploadHandler
    {
        public UploadHandlerFile(string filePath) { data = File.Exists(filePath) ? File.ReadAllBytes(filePath) : new byte[0]; }
    }
    public class CertificateHandler : IDisposable
    {
        protected virtual bool ValidateCertificate(byte[] certificateData) { return true; }
        public void Dispose() { }
    }
}

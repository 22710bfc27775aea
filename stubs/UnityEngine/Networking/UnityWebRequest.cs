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
        public const string kHttpVerbGET = "GET", kHttpVerbPOST = "POST";

        readonly Dictionary<string, string> requestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        WebTransfer transfer;
        UnityWebRequestAsyncOperation operation;
        bool disposed;

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; }
        public int timeout { get; set; }
        /// <summary>
        /// This flag is stored but never reaches WebTransfer, so it changes nothing here; in Unity
        /// it controls the Expect: 100-continue header.
        /// </summary>
        public bool useHttpContinue { get; set; } = true;
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }

        public bool isDone { get { return transfer != null && transfer.IsDone; } }
        public bool isNetworkError { get { return isDone && transfer.NetworkError; } }
        public bool isHttpError { get { return isDone && transfer.HttpError; } }
        [Obsolete("use isNetworkError")] public bool isError { get { return isNetworkError; } }
        public string error { get { return isDone ? transfer.Error : null; } }
        public long responseCode { get { return transfer == null ? -1 : isDone ? transfer.ResponseCode : 0; } }

        public void SetRequestHeader(string name, string value)
        {
            if (transfer != null) throw new InvalidOperationException("UnityWebRequest has already been sent; cannot modify headers");
            // Any name or value is stored here, with no check for null or empty names; Unity
            // throws an ArgumentException for those.
            requestHeaders[name] = value;
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (operation != null) throw new InvalidOperationException("UnityWebRequest has already been sent");
            var t = new WebTransfer();
            var headers = new Dictionary<string, string>(requestHeaders, StringComparer.OrdinalIgnoreCase);
            byte[] body = uploadHandler != null ? uploadHandler.data : null;
            if (body != null && !headers.ContainsKey("Content-Type")) headers["Content-Type"] = uploadHandler.contentType ?? "application/octet-stream";
            var dh = downloadHandler;
            t.OnFinished = x => { if (dh != null) dh.Receive(x.Data); };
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
        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            var data = formData == null ? null : formData.data;
            var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(data != null && data.Length > 0 ? data : null));
            if (formData != null) foreach (var h in formData.headers) r.SetRequestHeader(h.Key, h.Value);
            return r;
        }
    }

    public class DownloadHandler : IDisposable
    {
        byte[] received;
        /// <summary>
        /// Only text is exposed here; Unity's DownloadHandler also gives the raw bytes through
        /// data.
        /// </summary>
        public string text { get { return GetText(); } }
        string GetText()
        {
            var d = received;
            if (d == null) return null;
            int skip = d.Length >= 3 && d[0] == 0xEF && d[1] == 0xBB && d[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(d, skip, d.Length - skip);
        }
        /// <summary>Called on the request's worker thread with the whole body when the request ends.</summary>
        internal void Receive(byte[] body) { received = body ?? new byte[0]; }
        public virtual void Dispose() { }
    }
    public sealed class DownloadHandlerBuffer : DownloadHandler { }

    public class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }
        public string contentType { get; set; }
        public virtual void Dispose() { }
    }
    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { this.data = data; }
    }
}

// Stand-in plumbing shared by WWW and UnityWebRequest: one real request (file://, a plain file path, or http(s):// through System.Net.Http) run on a task; the caller polls IsDone each frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    internal sealed class WebTransfer
    {
        /// <summary>
        /// Redirects are capped at HttpClient's own limit of 50. Unity's UnityWebRequest stops at
        /// its redirectLimit, 32 by default, which this stub has no property for.
        /// </summary>
        static readonly HttpClient client = new HttpClient(new SocketsHttpHandler
        {
            UseProxy = false,
            AllowAutoRedirect = true,
            AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
            ConnectTimeout = TimeSpan.FromSeconds(15),
        }) { Timeout = Timeout.InfiniteTimeSpan };

        readonly CancellationTokenSource cts = new CancellationTokenSource();
        volatile bool done;
        public bool IsDone { get { return done; } }
        public byte[] Data = new byte[0];
        public long ResponseCode;
        public string Error;
        public bool NetworkError, HttpError, Aborted;
        public long Downloaded, ContentLength = -1;
        public float DownloadProgress { get { if (done) return 1f; return ContentLength > 0 ? Math.Min(1f, (float)Downloaded / ContentLength) : 0f; } }
        public Action<WebTransfer> OnFinished; // runs on the worker thread before IsDone becomes true

        /// <summary>Starts the request. headers may include Content-Type (it is applied to the body).</summary>
        public void Start(string url, string method, byte[] body, IDictionary<string, string> headers, int timeoutSeconds)
        {
            if (timeoutSeconds > 0) cts.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds));
            Task.Run(() => Run(url, method, body, headers));
        }

        static string FilePathOf(string url)
        {
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                var p = url.Substring(7);
                if (p.StartsWith("localhost/")) p = p.Substring(9);
                return Uri.UnescapeDataString(p);
            }
            if (url.StartsWith("/") || (url.Length > 2 && url[1] == ':')) return url;
            return null;
        }

        async Task Run(string url, string method, byte[] body, IDictionary<string, string> headers)
        {
            try
            {
                if (string.IsNullOrEmpty(url)) { Fail("URL is empty"); return; }
                var path = FilePathOf(url);
                if (path != null)
                {
                    if (!File.Exists(path)) { Fail("Cannot connect to destination host"); Error = "Couldn't open file " + path; return; }
                    if (method == "PUT" || method == "POST") { File.WriteAllBytes(path, body ?? new byte[0]); Data = new byte[0]; }
                    else { Data = File.ReadAllBytes(path); }
                    Downloaded = ContentLength = Data.Length;
                    ResponseCode = 200;
                    return;
                }
                if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                { Fail("Unsupported Protocol"); return; }
                var req = new HttpRequestMessage(new HttpMethod(method ?? "GET"), url);
                if (body != null) req.Content = new ByteArrayContent(body);
                if (headers != null)
                    foreach (var h in headers)
                    {
                        if (req.Content != null && h.Key.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
                        {
                            req.Content.Headers.Remove(h.Key);
                            req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                        else if (!h.Key.StartsWith("Content-", StringComparison.OrdinalIgnoreCase)) req.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                using (var resp = await client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, cts.Token).ConfigureAwait(false))
                {
                    ResponseCode = (int)resp.StatusCode;
                    ContentLength = resp.Content.Headers.ContentLength ?? -1;
                    var ms = new MemoryStream();
                    using (var s = await resp.Content.ReadAsStreamAsync().ConfigureAwait(false))
                    {
                        var buf = new byte[81920]; int n;
                        while ((n = await s.ReadAsync(buf, 0, buf.Length, cts.Token).ConfigureAwait(false)) > 0) { ms.Write(buf, 0, n); Downloaded += n; }
                    }
                    Data = ms.ToArray();
                    if (ResponseCode >= 400) { HttpError = true; Error = "HTTP/1.1 " + ResponseCode + " " + resp.ReasonPhrase; }
                }
            }
            catch (OperationCanceledException) { Fail(Aborted ? "Request aborted" : "Request timeout"); }
            catch (HttpRequestException e)
            {
                var se = e.InnerException as SocketException ?? (e.InnerException == null ? null : e.InnerException.InnerException as SocketException);
                if (se != null && (se.SocketErrorCode == SocketError.HostNotFound || se.SocketErrorCode == SocketError.NoData || se.SocketErrorCode == SocketError.TryAgain))
                    Fail("Cannot resolve destination host");
                else Fail("Cannot connect to destination host");
            }
            catch (Exception e) { Fail(e.Message); }
            finally
            {
                try { if (OnFinished != null) OnFinished(this); } catch (Exception e) { if (Error == null) Fail(e.Message); }
                done = true;
            }
        }
        void Fail(string message) { NetworkError = true; Error = message; ResponseCode = 0; }
        public void Abort() { Aborted = true; try { cts.Cancel(); } catch (ObjectDisposedException) { } }
    }
}

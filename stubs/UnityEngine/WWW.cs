// Stand-in for Unity's WWW and WWWForm: WWW does a real request (file://, a plain path, or http(s)) on a task and reports isDone when it ends;
// text/bytes/texture/assetBundle come from the downloaded bytes. Errors: "404 Not Found" style for HTTP errors, "Couldn't open file <path>" for a missing file,
// "Cannot connect to destination host"/"Cannot resolve destination host" for network failures.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.Networking;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        readonly List<Tuple<string, byte[], string, string>> files = new List<Tuple<string, byte[], string, string>>();
        readonly string boundary = "----UnityStandin" + Guid.NewGuid().ToString("N").Substring(0, 16);
        bool multipart;

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, null, null); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents, fileName, null); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            multipart = true;
            files.Add(Tuple.Create(fieldName, contents ?? new byte[0], fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
        }
        public Dictionary<string, string> headers
        {
            get
            {
                return new Dictionary<string, string> { { "Content-Type", multipart ? "multipart/form-data; boundary=\"" + boundary + "\"" : "application/x-www-form-urlencoded" } };
            }
        }
        public byte[] data
        {
            get
            {
                if (!multipart)
                    return Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => WWW.EscapeURL(f.Key) + "=" + WWW.EscapeURL(f.Value))));
                var ms = new MemoryStream();
                Action<string> w = s => { var b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); };
                foreach (var f in fields)
                    w("--" + boundary + "\r\nContent-Type: text/plain; charset=\"utf-8\"\r\nContent-disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
                foreach (var f in files)
                {
                    w("--" + boundary + "\r\nContent-Type: " + f.Item4 + "\r\nContent-disposition: form-data; name=\"" + f.Item1 + "\"; filename=\"" + f.Item3 + "\"\r\n\r\n");
                    ms.Write(f.Item2, 0, f.Item2.Length); w("\r\n");
                }
                w("--" + boundary + "--\r\n");
                return ms.ToArray();
            }
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly WebTransfer transfer = new WebTransfer();
        Texture2D tex;
        AssetBundle bundle;
        bool bundleMade;
        public string url { get; private set; }

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            transfer.Start(url, postData == null ? "GET" : "POST", postData, headers, 0);
        }

        public override bool keepWaiting { get { return !transfer.IsDone; } }
        public bool isDone { get { return transfer.IsDone; } }
        public float progress { get { return transfer.DownloadProgress; } }
        public string error
        {
            get
            {
                if (!transfer.IsDone) return null;
                if (transfer.HttpError) { var s = transfer.Error; return s.StartsWith("HTTP/1.1 ") ? s.Substring(9) : s; }
                return transfer.Error;
            }
        }
        public byte[] bytes { get { return transfer.IsDone ? transfer.Data : new byte[0]; } }
        public string text
        {
            get
            {
                var d = bytes;
                int skip = d.Length >= 3 && d[0] == 0xEF && d[1] == 0xBB && d[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(d, skip, d.Length - skip);
            }
        }
        /// <summary>A Texture2D with the downloaded image's size (8x8 blank, as Unity's "?" texture, when the bytes are not an image).</summary>
        public Texture2D texture
        {
            get
            {
                if (tex == null) { tex = new Texture2D(2, 2); if (!tex.LoadImage(bytes)) { tex.width = 8; tex.height = 8; } }
                return tex;
            }
        }
        public AssetBundle assetBundle
        {
            get
            {
                if (!bundleMade && transfer.IsDone && transfer.Error == null) { bundleMade = true; bundle = AssetBundle.LoadFromMemory(transfer.Data); }
                return bundle;
            }
        }
        public void Dispose() { if (!transfer.IsDone) transfer.Abort(); }

        public static string EscapeURL(string s) { return EscapeURL(s, Encoding.UTF8); }
        public static string EscapeURL(string s, Encoding e)
        {
            if (s == null) return null;
            var sb = new StringBuilder();
            foreach (var b in e.GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '*') sb.Append(c);
                else if (c == ' ') sb.Append('+');
                else sb.Append('%').Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
        public static string UnEscapeURL(string s) { return UnEscapeURL(s, Encoding.UTF8); }
        /// <summary>
        /// The encoding argument is ignored, because Uri.UnescapeDataString always decodes as
        /// UTF-8, whereas Unity decodes with the given encoding.
        /// </summary>
        public static string UnEscapeURL(string s, Encoding e) { return s == null ? null : Uri.UnescapeDataString(s.Replace('+', ' ')); }
    }
}

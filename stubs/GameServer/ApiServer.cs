// Stand-in for the game's API server (what NetworkManager and IAPPlugin talk to): an HttpListener on 127.0.0.1 that answers
// POST /sms, /sms/validateCode, /weChat, /api/v1/update/{id}, /sync/{table} and any GET with 200 and a small JSON body echoing
// what was sent ({"method", "path", "form", "query"}); anything else gets 404.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace GameServer
{
    public class ApiServer : IDisposable
    {
        static readonly Regex PostPaths = new Regex(@"^/(sms|sms/validateCode|weChat|api/v1/update/[^/]+|sync/[^/]+)/?$");

        readonly HttpListener listener = new HttpListener();
        Thread thread;

        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port; } }

        public ApiServer(int port)
        {
            Port = port;
            listener.Prefixes.Add(Url + "/");
        }

        public ApiServer Start()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "ApiServer" };
            thread.Start();
            return this;
        }

        public void Stop()
        {
            if (listener.IsListening) listener.Stop();
            listener.Close();
        }

        public void Dispose() { Stop(); }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception e) { Console.Error.WriteLine("[ApiServer] " + e.Message); }
            }
        }

        static void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            bool known = request.HttpMethod == "GET" || request.HttpMethod == "POST" && PostPaths.IsMatch(path);
            string body = string.Empty;
            if (request.HasEntityBody)
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();

            int status = known ? 200 : 404;
            JObject answer = new JObject
            {
                ["method"] = request.HttpMethod,
                ["path"] = path,
                ["form"] = ToJson(System.Web.HttpUtility.ParseQueryString(body)),
                ["query"] = ToJson(request.QueryString),
            };
            if (!known) answer = new JObject { ["error"] = "not found", ["path"] = path };
            Console.WriteLine("[ApiServer] " + request.HttpMethod + " " + path + " -> " + status);

            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString(Newtonsoft.Json.Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static JObject ToJson(NameValueCollection values)
        {
            JObject o = new JObject();
            foreach (string key in values.AllKeys)
                if (key != null) o[key] = values[key];
            return o;
        }
    }
}

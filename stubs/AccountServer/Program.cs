// Stand-in for the account server, which can't be had here: it logs the users of users.txt in
// and out with tokens held in memory, keeps shared files and hands out DRM document ids. Billing
// is not rebuilt: every user answers unsubscribed.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace AccountServer
{
    public class Program
    {
        private readonly string _prefix;
        private readonly Dictionary<string, string[]> _users = new Dictionary<string, string[]>();
        private readonly Dictionary<string, string> _accessTokens = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _refreshTokens = new Dictionary<string, string>();
        private readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();

        private Program(string prefix, string usersFile)
        {
            _prefix = prefix;
            foreach (string line in File.ReadAllLines(usersFile))
            {
                string[] fields = line.Split(' ');
                if (fields.Length == 4)
                {
                    _users[fields[0]] = fields;
                }
            }
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/";
            Start(prefix, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.txt"));
            Console.WriteLine("Account server stand-in on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Serves on a background thread until the listener is stopped.
        /// </summary>
        public static HttpListener Start(string prefix, string usersFile)
        {
            Program server = new Program(prefix, usersFile);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread thread = new Thread(() => server.Serve(listener));
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private void Serve(HttpListener listener)
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.Substring(new Uri(_prefix).AbsolutePath.Length);
            MemoryStream body = new MemoryStream();
            request.InputStream.CopyTo(body);
            byte[] file;
            if (request.HttpMethod == "GET" && _files.TryGetValue(path, out file))
            {
                Reply(context.Response, 200, file);
                return;
            }
            object answer = Answer(path, request, body.ToArray());
            Reply(context.Response, answer == null ? 401 : 200, Encoding.UTF8.GetBytes(answer == null ? "" : new JavaScriptSerializer().Serialize(answer)));
        }

        /// <summary>
        /// The JSON answer's object, or null for a refusal.
        /// </summary>
        private object Answer(string path, HttpListenerRequest request, byte[] body)
        {
            NameValueCollection form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body));
            string id;
            string[] fields;
            if (path == "login" && _users.TryGetValue(form["id"] ?? "", out fields) && fields[1] == form["password"])
            {
                string refreshToken = Guid.NewGuid().ToString();
                _refreshTokens[refreshToken] = fields[0];
                return LoggedIn(fields[0], refreshToken);
            }
            if (path == "autologin" && _refreshTokens.TryGetValue(form["refresh_token"] ?? "", out id))
            {
                return LoggedIn(id, form["refresh_token"]);
            }
            if (path == "logout" && _refreshTokens.Remove(form["refresh_token"] ?? ""))
            {
                return new { logout = true };
            }
            string authorization = request.Headers["Authorization"] ?? "";
            if (!authorization.StartsWith("Bearer ") || !_accessTokens.TryGetValue(authorization.Substring(7), out id))
            {
                return null;
            }
            if (path == "userinfo")
            {
                return new { id = id, name = _users[id][2], email = _users[id][3], subscribed = false };
            }
            if (path == "share")
            {
                string url = "files/" + Guid.NewGuid() + "/" + Uri.EscapeDataString(request.QueryString["name"]);
                _files[url] = body;
                return new { url = _prefix + url };
            }
            return path == "drm" ? new { doc_id = Guid.NewGuid() } : null;
        }

        private object LoggedIn(string id, string refreshToken)
        {
            string accessToken = Guid.NewGuid().ToString();
            _accessTokens[accessToken] = id;
            return new { access_token = accessToken, refresh_token = refreshToken, name = _users[id][2] };
        }

        private static void Reply(HttpListenerResponse response, int status, byte[] data)
        {
            response.StatusCode = status;
            response.ContentLength64 = data.Length;
            response.OutputStream.Write(data, 0, data.Length);
            response.Close();
        }
    }
}

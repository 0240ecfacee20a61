/*
 * Every public call funnels into Send, which makes one synchronous request to ServerUrl plus a
 * path. Send adds a Bearer header when _accessToken is set and stores the UTF-8 body in _result. A
 * WebException, which includes an error status, sets _result to null instead. The caller fills the
 * token fields itself from earlier answers through ReadValue. Each call overwrites _result.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace WpfControls
{
    /// <summary>
    /// Client of the account server: each call leaves its JSON answer in _result, null on failure.
    /// </summary>
    public class WebService
    {
        /// <summary>
        /// appSettings "ServerUrl", ending with '/'.
        /// </summary>
        public static string ServerUrl = ConfigurationManager.AppSettings["ServerUrl"];

        public string _accessToken;
        public string _refreshToken;
        public string _result;

        public void Login(string id, string password)
        {
            Post("login", new NameValueCollection { { "id", id }, { "password", password } });
        }

        public void AutoLoginSync()
        {
            // Sends whatever _refreshToken holds, so the caller must first copy it from a login
            // answer.
            Post("autologin", new NameValueCollection { { "refresh_token", _refreshToken } });
        }

        public void LogoutSync()
        {
            Post("logout", new NameValueCollection { { "refresh_token", _refreshToken } });
        }

        /// <summary>
        /// Tries again after a failure while nRetry is under 2.
        /// </summary>
        public void GetUserInfo(int nRetry)
        {
            Post("userinfo", new NameValueCollection());
            // GetUserInfo(0) makes at most three requests, with nRetry 0, 1 and 2, and stops at
            // the first answer that is not null.
            if (_result == null && nRetry < 2)
            {
                GetUserInfo(nRetry + 1);
            }
        }

        public void ShareFile(string filename)
        {
            byte[] data = File.ReadAllBytes(filename);
            // The raw bytes form the body. Only the escaped file name, without its folder, goes in
            // the query, so "a b.pdf" becomes "share?name=a%20b.pdf".
            Send("share?name=" + Uri.EscapeDataString(Path.GetFileName(filename)), (client, url) => client.UploadData(url, data));
        }

        public void RegisterDrm(string filename, string policy)
        {
            Post("drm", new NameValueCollection { { "name", Path.GetFileName(filename) }, { "policy", policy } });
        }

        public static string ReadValue(string json, string key)
        {
            Dictionary<string, object> values = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(json);
            object value;
            // A missing key or a JSON null gives null. Other values are turned to text in
            // invariant culture, so a JSON false gives "False".
            return values.TryGetValue(key, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : null;
        }

        private void Post(string path, NameValueCollection values)
        {
            Send(path, (client, url) => client.UploadValues(url, values));
        }

        private void Send(string path, Func<WebClient, string, byte[]> upload)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // Without a token, as at login, the request goes out with no Authorization
                    // header.
                    if (_accessToken != null)
                    {
                        client.Headers[HttpRequestHeader.Authorization] = "Bearer " + _accessToken;
                    }
                    // The path is appended directly, which is why ServerUrl must end with '/'.
                    _result = Encoding.UTF8.GetString(upload(client, ServerUrl + path));
                }
            }
            catch (WebException)
            {
                _result = null;
            }
        }
    }
}

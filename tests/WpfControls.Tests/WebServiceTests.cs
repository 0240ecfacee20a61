using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace WpfControls.Tests
{
    public class WebServiceTests : IDisposable
    {
        private readonly HttpListener _server;

        public WebServiceTests()
        {
            // Binding port 0 lets the system choose a free port. The probe is stopped so that
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The trailing '/' is needed both by HttpListener prefixes and by WebService, which
            // appends paths to it directly.
            WebService.ServerUrl = "http://127.0.0.1:" + port + "/";
            _server = AccountServer.Program.Start(WebService.ServerUrl, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.txt"));
        }

        public void Dispose()
        {
            // Stopping the listener makes GetContext throw, which ends the server's background
            // loop.
            _server.Stop();
        }

        private static WebService LoggedIn()
        {
            WebService service = new WebService();
            service.Login("alice", "secret1");
            // The tokens are copied from the login answer, as a real caller has to do.
            service._accessToken = WebService.ReadValue(service._result, "access_token");
            service._refreshToken = WebService.ReadValue(service._result, "refresh_token");
            return service;
        }

        [Fact]
        public void LoginRefusesAWrongPassword()
        {
            WebService service = new WebService();
            service.Login("alice", "wrong");
            // The refusal comes back as status 401. WebClient throws a WebException for it, so
            // _result is null.
            Assert.Null(service._result);
        }

        [Fact]
        public void TokensOfALoginServeAutologinUserInfoAndLogout()
        {
            WebService service = LoggedIn();
            Assert.Equal("Alice", WebService.ReadValue(service._result, "name"));

            service.GetUserInfo(0);
            Assert.Equal("alice@example.com", WebService.ReadValue(service._result, "email"));
            Assert.Equal("False", WebService.ReadValue(service._result, "subscribed"));

            service.AutoLoginSync();
            // Autologin issues a new access token for the same refresh token.
            Assert.NotEqual(service._accessToken, WebService.ReadValue(service._result, "access_token"));

            service.LogoutSync();
            Assert.NotNull(service._result);
            // Logout removed the refresh token, so the next autologin is refused.
            service.AutoLoginSync();
            Assert.Null(service._result);
        }

        [Fact]
        public void SharedFileIsServedBackAndDrmGivesADocId()
        {
            string file = Path.Combine(Path.GetTempPath(), "shared test.pdf");
            File.WriteAllBytes(file, new byte[] { 37, 80, 68, 70, 0, 255 });
            WebService service = LoggedIn();

            service.ShareFile(file);
            string url = WebService.ReadValue(service._result, "url");
            Assert.StartsWith(WebService.ServerUrl + "files/", url);
            // The returned URL, fetched with a plain GET, has to give back exactly the uploaded
            // bytes.
            Assert.Equal(File.ReadAllBytes(file), new WebClient().DownloadData(url));

            // The policy string is passed through as a form field.
            service.RegisterDrm(file, "expire=;print=False;copy=False;cover=");
            Assert.True(Guid.TryParse(WebService.ReadValue(service._result, "doc_id"), out Guid docId));
        }
    }
}

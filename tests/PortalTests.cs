/*
 * Logs in through the portal program run in this process and reached as the web proxy. It checks
 * what the login window does with the portal's answer, with a wrong password, and with no portal
 * listening. The static constructor starts the portal once for the class. Each test then points
 * the default proxy at the port it needs.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static client.tests.LoginTests;

namespace client.tests
{
    // Logging in through the portal stand-in, reached as a proxy the way http_proxy points the client at it.
    public class PortalTests
    {
        /// <summary>
        /// Chosen once, before the static constructor starts the portal on it.
        /// </summary>
        static readonly int PortalPort = FreePort();

        static PortalTests()
        {
            string[] args = { PortalPort.ToString() };
            new Thread(() => portal.Program.Main(args)) { IsBackground = true }.Start();
            // Retries every 100 ms until the portal accepts a connection; at the 50th failure the
            // filter stops matching and the SocketException escapes, failing the class.
            for (int tries = 0; ; tries++)
            {
                try { new TcpClient("127.0.0.1", PortalPort).Close(); return; }
                catch (SocketException) when (tries < 50) { Thread.Sleep(100); }
            }
        }

        static int FreePort()
        {
            // Port 0 makes the system pick an unused port, which Stop releases again so it can be
            // handed out.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static void UseProxy(int port)
        {
            // With every request sent to the proxy, the portal gets the client's full URL and
            // answers by its path, whatever host the client names.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        static void FillIn(login form, string user, string password)
        {
            form.Controls["kfgldl"].Text = user;
            form.Controls["kfglmm"].Text = password;
        }

        [Fact]
        public void LoginOpensTheMainWindowWithWhatThePortalAnswers()
        {
            UseProxy(PortalPort);
            RunLogin(form =>
            {
                FillIn(form, "张三", "zs2024");
                ((Button)form.Controls["buttonX11"]).PerformClick();
                frmMain main = Application.OpenForms.OfType<frmMain>().Single();
                Assert.Equal("1002", main.kfglid);
                // The eight flags, joined in the order the portal sends them after the id.
                Assert.Equal("10100110", main.kfgldxqf + main.kfglwbfs + main.kfgldxqfwg + main.kfglkf
                    + main.kfglwgdx + main.kfglxxsc + main.kfglsjdx + main.kfgldownkf);
                Assert.Equal(new[] { "张三", "zs2024", "http://www.sms-portal.example" }, new[] { main.kfgldl, main.kfglmm, main.url });
                Assert.False(form.Visible);
            });
        }

        [Fact]
        public void EnterWithAWrongPasswordIsRefused()
        {
            UseProxy(PortalPort);
            RunLogin(form =>
            {
                FillIn(form, "张三", "wrong");
                Assert.Equal("用户名或者密码错误！", MessageOf(() => PressEnter(form.Controls["kfglmm"])));
                Assert.False(MainWindowOpen());
                Assert.True(form.Visible);
            });
        }

        [Fact]
        public void AnUnreachablePortalShowsTheError()
        {
            // A port that was just released and has no listener, so the connection is refused and
            // the request fails.
            UseProxy(FreePort());
            RunLogin(form =>
            {
                FillIn(form, "admin", "admin888");
                string message = MessageOf(((Button)form.Controls["buttonX11"]).PerformClick);
                Assert.StartsWith("System.Net.WebException", message);
                Assert.False(MainWindowOpen());
            });
        }
    }
}

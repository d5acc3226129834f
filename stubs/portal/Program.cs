// Stand-in for the SMS portal's web server, which can't be had here. It answers the client's
// login from users.txt and serves a plain registration page; the client reaches it through
// http_proxy, so it answers proxy-form requests for any host.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace portal
{
    public static class Program
    {
        const string RegistrationPage = "<html><head><meta charset=\"utf-8\"><title>注册用户</title></head>"
            + "<body><h1>注册用户</h1></body></html>";

        // portal.exe [port] [users file]: port 8080 and the users.txt beside the program by default.
        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8080";
            string users = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.txt");
            var listener = new HttpListener();
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            Console.WriteLine("portal listening on port " + port);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerResponse response = context.Response;
                string answer;
                switch (context.Request.Url.AbsolutePath)
                {
                    case "/client/login.asp":
                        answer = Login(users, HttpUtility.ParseQueryString(context.Request.Url.Query, Encoding.GetEncoding("GB2312")));
                        break;
                    case "/zennevio_reg.html":
                        response.ContentType = "text/html; charset=utf-8";
                        answer = RegistrationPage;
                        break;
                    default:
                        response.StatusCode = 404;
                        answer = "Not Found";
                        break;
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }
        }

        // Each line of the users file: name, password, id and the eight permission flags.
        // The answer is "0" for a wrong name or password, else the id and each flag after a '#'.
        static string Login(string usersFile, NameValueCollection query)
        {
            string[] user = File.ReadLines(usersFile)
                .Select(line => line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .FirstOrDefault(u => u.Length == 11 && u[0] == query["kfgldl"] && u[1] == query["kfglmm"]);
            return user == null ? "0" : user[2] + "#" + string.Join("#", user, 3, 8);
        }
    }
}

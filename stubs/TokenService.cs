// Stand-in for the GIS server's token service, which can't be had here: not the real service.
// It takes the form POST that Authentication sends and, where username and password are present
// and not empty, answers a fresh random token that expires in an hour. It cannot decrypt the
// credentials (the private key of the library's modulus is not had), so it checks no password.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace ZALRIZA.WebGIS.Stubs
{
    public static class TokenService
    {
        /// <summary>
        /// Listens on the loopback URL given (default http://127.0.0.1:8399/) until stopped.
        /// </summary>
        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8399/";
            Start(prefix);
            Console.WriteLine("Token service stand-in listening on " + prefix + " (Ctrl+C stops it)");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts listening on the prefix and answers each request in the background.
        /// </summary>
        public static void Start(string prefix)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    Answer(context);
                }
            });
        }

        /// <summary>
        /// Answers a token for a form that holds a user name and password, else an error.
        /// </summary>
        private static void Answer(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            var form = HttpUtility.ParseQueryString(body);

            string json;
            if (!string.IsNullOrEmpty(form["username"]) && !string.IsNullOrEmpty(form["password"]))
            {
                string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();
                long expires = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeMilliseconds();
                json = "{\"token\":\"" + token + "\",\"expires\":" + expires + "}";
            }
            else
            {
                json = "{\"error\":{\"code\":400,\"message\":\"username and password are required\"}}";
            }

            byte[] reply = Encoding.UTF8.GetBytes(json);
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = reply.Length;
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }
    }
}

// Stand-in server: stands in for the vendor's remote services and for the Taobao TOP API, on 127.0.0.1 only.
// Usage: StandInServer.exe [port] [data folder]. Data is read at start from the data folder; changes stay in memory.
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace StandInServer
{
    public static class Program
    {
        /// <summary>TOP sessions handed out by the vendor part's Taobao-login callback: session → seller nick.</summary>
        public static readonly ConcurrentDictionary<string, string> TopSessions = new ConcurrentDictionary<string, string>();

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            string dataDir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            Vendor.Load(dataDir);
            Top.Load(dataDir);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("StandInServer listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                System.Threading.ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            try
            {
                NameValueCollection form = ReadForm(ctx.Request);
                if (ctx.Request.Url.AbsolutePath == "/router/rest")
                    Top.Handle(ctx, form);
                else
                    Vendor.Handle(ctx, form);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                try { Reply(ctx, "text/plain", ex.Message, 500); } catch { }
            }
        }

        /// <summary>The query string and a url-encoded UTF-8 body, together.</summary>
        public static NameValueCollection ReadForm(HttpListenerRequest request)
        {
            var form = HttpUtility.ParseQueryString(request.Url.Query, Encoding.UTF8);
            if (request.HasEntityBody)
            {
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    form.Add(HttpUtility.ParseQueryString(reader.ReadToEnd(), Encoding.UTF8));
            }
            return form;
        }

        public static void Reply(HttpListenerContext ctx, string contentType, string body, int status = 200)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType + "; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }
    }
}

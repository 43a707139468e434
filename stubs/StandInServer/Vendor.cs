// Stand-in for the vendor's server (sign-in, app key, packages, member prices, Taobao-login callback, web pages).
using System.Collections.Specialized;
using System.Net;

namespace StandInServer
{
    public static class Vendor
    {
        public static void Load(string dataDir) { }

        public static void Handle(HttpListenerContext ctx, NameValueCollection form)
        {
            Program.Reply(ctx, "text/html", "<html><body></body></html>");
        }
    }
}

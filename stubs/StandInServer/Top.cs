// Stand-in for the Taobao TOP API (items, postage templates, seller categories, time, search, item update and delete).
using System.Collections.Specialized;
using System.Net;

namespace StandInServer
{
    public static class Top
    {
        public static void Load(string dataDir) { }

        public static void Handle(HttpListenerContext ctx, NameValueCollection form)
        {
            Program.Reply(ctx, "application/json", "{}");
        }
    }
}

// Stand-in for the vendor's server (sign-in, app key, packages, member prices, Taobao-login callback, web pages).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    /// <summary>
    /// Answers POST /api (vendor API) and /shopex (mall API) with JSON, keyed by the form's "method";
    /// GET /callbackaddress.php ends the Taobao login; /page/&lt;name&gt; are plain pages.
    /// Data: accounts.json, appkey.json and packages.json in the data folder.
    /// </summary>
    public static class Vendor
    {
        class Account
        {
            public string Email, Password, Status, UserId, SupplierId, SellerNick;
        }

        class PackageData
        {
            public string SupplierId, PackageId, PackageName, FileName;
            public DateTime CreateTime;
            public List<JObject> Goods;
        }

        static List<Account> accounts;
        static List<PackageData> packages;
        static JObject appKey;
        // vendor session → account; Taobao-login one-time code → account
        static readonly ConcurrentDictionary<string, Account> sessions = new ConcurrentDictionary<string, Account>();
        static readonly ConcurrentDictionary<string, Account> loginCodes = new ConcurrentDictionary<string, Account>();

        static readonly Dictionary<string, string> pages = new Dictionary<string, string>
        {
            { "register", "申请帐号" }, { "forgetpwd", "忘记密码" }, { "bind", "绑定供应商" }, { "order", "下单" },
            { "userprotocol", "用户协议" }, { "wwautologinfailure", "旺旺自动登录失败" }, { "guide", "使用向导" }
        };

        public static void Load(string dataDir)
        {
            accounts = JsonConvert.DeserializeObject<List<Account>>(File.ReadAllText(Path.Combine(dataDir, "accounts.json")));
            packages = JsonConvert.DeserializeObject<List<PackageData>>(File.ReadAllText(Path.Combine(dataDir, "packages.json")));
            appKey = JObject.Parse(File.ReadAllText(Path.Combine(dataDir, "appkey.json")));
        }

        public static void Handle(HttpListenerContext ctx, NameValueCollection form)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            if (path == "/api" || path == "/shopex")
            {
                JObject answer = Api(ctx, path, form);
                if (answer != null)
                    Program.Reply(ctx, "application/json", answer.ToString(Formatting.None));
            }
            else if (path == "/callbackaddress.php")
            {
                Program.Reply(ctx, "text/html", Callback(form["code"]).ToString(Formatting.None));
            }
            else if (path.StartsWith("/page/") && pages.ContainsKey(path.Substring(6)))
            {
                string title = pages[path.Substring(6)];
                string fields = string.Join("", form.AllKeys.Where(k => k != null)
                    .Select(k => "<li>" + WebUtility.HtmlEncode(k + " = " + form[k]) + "</li>"));
                Program.Reply(ctx, "text/html", "<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body><h1>"
                    + title + "</h1><ul>" + fields + "</ul></body></html>");
            }
            else
            {
                Program.Reply(ctx, "text/html", "<html><body>404 " + WebUtility.HtmlEncode(path) + "</body></html>", 404);
            }
        }

        /// <summary>The JSON answer, or null when the answer (a redirect) has already been sent.</summary>
        static JObject Api(HttpListenerContext ctx, string path, NameValueCollection form)
        {
            string method = form["method"];
            if (path == "/api" && method == "user.signin")
                return Signin(form["User"], form["Password"]);

            Account account;
            if (form["Session"] == null || !sessions.TryGetValue(form["Session"], out account) || account.UserId != form["UserId"])
            {
                return new JObject(new JProperty("Result", "fail"), new JProperty("Msg", "您的帐户在其他地方已登录，请重新登录"),
                    new JProperty("ErrorInfo", "登陆失败，会话已失效"), new JProperty("ApplicationError", "relogin"));
            }

            switch (path + " " + method)
            {
                case "/api user.thirdpartylogin":
                    if (form["Type"] != "taobao")
                        return Fail("不支持的登录类型：" + form["Type"]);
                    string code = Guid.NewGuid().ToString("N");
                    loginCodes[code] = account;
                    ctx.Response.Headers["Location"] = "http://" + ctx.Request.Url.Authority + "/callbackaddress.php?code=" + code;
                    Program.Reply(ctx, "text/html", "<html><body>正在跳转……</body></html>", 302);
                    return null;
                case "/api appkey.get":
                    return Success(new JProperty("AppKey", appKey));
                case "/api package.list":
                    return PackageList(account, form["StartTime"], form["EndTime"]);
                case "/api package.get":
                    PackageData package = packages.FirstOrDefault(p => p.SupplierId == account.SupplierId && p.PackageId == form["PackageId"]);
                    return package == null ? Fail("数据包不存在：" + form["PackageId"]) : Success(new JProperty("Goods", package.Goods));
                case "/shopex memberprice.get":
                    return MemberPrices(account, form["Data"]);
                default:
                    return Fail("未知的方法：" + method);
            }
        }

        static JObject Signin(string email, string password)
        {
            Account account = accounts.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase));
            if (account == null || account.Password != password)
                return Fail("帐号或密码错误");
            // One session per account: signing in again ends the older one.
            foreach (var pair in sessions.Where(p => p.Value == account).ToList())
                sessions.TryRemove(pair.Key, out _);
            string session = Guid.NewGuid().ToString("N");
            sessions[session] = account;
            return Success(new JProperty("UserInfo", new JObject(new JProperty("Status", account.Status),
                new JProperty("UserId", account.UserId), new JProperty("Session", session), new JProperty("SupplierId", account.SupplierId))));
        }

        static JObject PackageList(Account account, string startTime, string endTime)
        {
            DateTime start = DateTime.MinValue, end = DateTime.MaxValue;
            if ((!string.IsNullOrEmpty(startTime) && !DateTime.TryParse(startTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out start))
                || (!string.IsNullOrEmpty(endTime) && !DateTime.TryParse(endTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out end)))
                return Fail("时间格式错误");
            var list = packages.Where(p => p.SupplierId == account.SupplierId && p.CreateTime >= start && p.CreateTime <= end)
                .Select(p => new JObject(new JProperty("PackageId", p.PackageId), new JProperty("PackageName", p.PackageName),
                    new JProperty("FileName", p.FileName), new JProperty("CreateTime4Net", p.CreateTime)));
            return Success(new JProperty("Packages", new JArray(list)));
        }

        static JObject MemberPrices(Account account, string data)
        {
            JArray sent;
            try
            {
                sent = JArray.Parse(data ?? "[]");
            }
            catch (JsonException)
            {
                return Fail("Data 不是 JSON 数组");
            }
            var goods = packages.Where(p => p.SupplierId == account.SupplierId).SelectMany(p => p.Goods).ToList();
            var prices = new JArray();
            foreach (string bn in sent.OfType<JObject>().Select(s => (string)s["bn"]).Where(b => b != null).Distinct())
            {
                JObject good = goods.FirstOrDefault(g => (string)g["outer_id"] == bn);
                if (good != null)
                    prices.Add(new JObject(new JProperty("BN", bn), new JProperty("MemberPrice", good["member_price"])));
            }
            return Success(new JProperty("Prices", prices));
        }

        /// <summary>The callback page's body: ThirdPartyLoginInfo JSON with a new TOP session for the account's shop.</summary>
        static JObject Callback(string code)
        {
            Account account;
            if (code == null || !loginCodes.TryRemove(code, out account))
                return Fail("授权码无效或已使用");
            string topSession = "6100" + Guid.NewGuid().ToString("N");
            Program.TopSessions[topSession] = account.SellerNick;
            return Success(new JProperty("AppKey", appKey), new JProperty("UserInfo",
                new JObject(new JProperty("Session", topSession), new JProperty("UserNick", account.SellerNick))));
        }

        static JObject Success(params JProperty[] payload)
        {
            return new JObject(new JProperty("Result", "success"), new JProperty("Msg", ""), new JProperty("ErrorInfo", ""),
                new JProperty("ApplicationError", ""), payload);
        }

        static JObject Fail(string error)
        {
            return new JObject(new JProperty("Result", "fail"), new JProperty("Msg", error), new JProperty("ErrorInfo", error),
                new JProperty("ApplicationError", ""));
        }
    }
}

// Stand-in for the Taobao TOP API (items, postage templates, seller categories, time, search, item add, update and delete).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    /// <summary>
    /// Answers /router/rest as TOP does: {"items_onsale_get_response": {...}} or {"error_response": {"code", "msg"}}.
    /// Data: one file data/top_&lt;nick&gt;.json per shop, {"nick", "items", "postages", "seller_cats"}, with TOP's field names.
    /// Two item fields are the stand-in's own: "banner" (in-stock items: comma list of the inventory banners they are
    /// under) and "searchable" (false keeps an on-sale item out of taobao.items.search). Changes stay in memory.
    /// </summary>
    public static class Top
    {
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        private static readonly Dictionary<string, JObject> Shops = new Dictionary<string, JObject>();

        private class TopError : Exception
        {
            public readonly int Code;

            public TopError(int code, string message) : base(message)
            {
                Code = code;
            }
        }

        public static void Load(string dataDir)
        {
            foreach (string file in Directory.GetFiles(dataDir, "top_*.json"))
            {
                JObject shop = JObject.Parse(File.ReadAllText(file, Encoding.UTF8));
                string nick = (string)shop["nick"];
                foreach (JToken item in List(shop, "items"))
                {
                    item["nick"] = nick;
                }
                Shops[nick] = shop;
            }
        }

        /// <summary>
        /// Reads no app_key, timestamp, sign or format from the form and answers in JSON every
        /// time; real TOP rejects a request whose app key or signature does not check out, and
        /// answers in XML unless format=json is sent.
        /// </summary>
        public static void Handle(HttpListenerContext ctx, NameValueCollection form)
        {
            string method = form["method"] ?? "";
            JObject answer;
            try
            {
                lock (Shops)
                {
                    answer = new JObject(new JProperty(method.Replace("taobao.", "").Replace('.', '_') + "_response", Answer(method, form)));
                }
            }
            catch (TopError ex)
            {
                answer = Error(ex.Code, ex.Message);
            }
            catch (FormatException ex)
            {
                answer = Error(41, "Invalid arguments: " + ex.Message);
            }
            Program.Reply(ctx, "application/json", answer.ToString(Formatting.None));
        }

        private static JObject Error(int code, string message)
        {
            return new JObject(new JProperty("error_response", new JObject(new JProperty("code", code), new JProperty("msg", message))));
        }

        private static JObject Answer(string method, NameValueCollection form)
        {
            switch (method)
            {
                case "taobao.time.get":
                    // This stub takes the machine's local clock, whereas real TOP gives its server
                    // time in Beijing time (UTC+8), so the two differ wherever this machine runs
                    // in another time zone.
                    return new JObject(new JProperty("time", DateTime.Now.ToString(TimeFormat)));
                case "taobao.sellercats.list.get":
                    return new JObject(new JProperty("seller_cats", List(Shop(form["nick"]), "seller_cats")));
                case "taobao.items.search":
                    return Search(form);
                case "taobao.items.onsale.get":
                case "taobao.items.inventory.get":
                case "taobao.items.list.get":
                case "taobao.postages.get":
                case "taobao.item.add":
                case "taobao.item.update":
                case "taobao.item.delete":
                    break;
                default:
                    // This stub answers only the ten methods named in this switch; every other TOP
                    // method, which real TOP serves, gets error 22 here.
                    throw new TopError(22, "Invalid method");
            }
            string nick;
            if (form["session"] == null || !Program.TopSessions.TryGetValue(form["session"], out nick))
            {
                throw new TopError(27, "Invalid session");
            }
            JObject shop = Shop(nick);
            JArray items = List(shop, "items");
            string fields = form["fields"];
            switch (method)
            {
                case "taobao.items.onsale.get":
                    return Page(items.Where(i => (string)i["approve_status"] == "onsale"), form);
                case "taobao.items.inventory.get":
                    string[] banners = Split(form["banner"]).ToArray();
                    return Page(items.Where(i => (string)i["approve_status"] == "instock"
                        && (banners.Length == 0 || Split((string)i["banner"]).Intersect(banners).Any())), form);
                case "taobao.items.list.get":
                    return new JObject(new JProperty("items", new JArray(Split(form["num_iids"])
                        .Select(long.Parse).Select(id => items.FirstOrDefault(i => (long)i["num_iid"] == id))
                        .Where(i => i != null).Select(i => Pick(i, fields)))));
                case "taobao.postages.get":
                    return new JObject(new JProperty("postages", new JArray(List(shop, "postages").Select(p => Pick(p, fields)))));
                case "taobao.item.add":
                    return Add(items, nick, form);
                case "taobao.item.update":
                    return Update(Find(items, form["num_iid"]), form);
                default: // taobao.item.delete
                    JToken gone = Find(items, form["num_iid"]);
                    gone.Remove();
                    gone["modified"] = DateTime.Now.ToString(TimeFormat);
                    return Changed(gone);
            }
        }

        /// <summary>On-sale items of the nicks (all shops without nicks) whose title contains q, in category cid if given.</summary>
        private static JObject Search(NameValueCollection form)
        {
            string q = form["q"] ?? "";
            long cid = form["cid"] == null ? 0 : long.Parse(form["cid"]);
            IEnumerable<string> nicks = form["nicks"] == null ? Shops.Keys.ToList() : Split(form["nicks"]);
            JObject page = Page(nicks.SelectMany(n => List(Shop(n), "items")).Where(i => (string)i["approve_status"] == "onsale"
                && (bool?)i["searchable"] != false && ((string)i["title"] ?? "").Contains(q)
                && (cid == 0 || (long?)i["cid"] == cid)), form);
            page["item_search"] = new JObject(new JProperty("items", page["items"]));
            page.Remove("items");
            return page;
        }

        /// <summary>
        /// Sets the fields the form carries, all or none: moving to "onsale" lists now; moving to "instock" delists now;
        /// "instock" with a future list_time is listed by schedule (banner regular_shelved).
        /// </summary>
        private static JObject Update(JToken item, NameValueCollection form)
        {
            string status = form["approve_status"] ?? (string)item["approve_status"];
            if (status != "onsale" && status != "instock")
            {
                throw new TopError(41, "Invalid arguments: approve_status");
            }
            DateTime now = DateTime.Now;
            DateTime? listTime = form["list_time"] == null ? (DateTime?)null
                : DateTime.ParseExact(form["list_time"], TimeFormat, CultureInfo.InvariantCulture);
            long? postageId = form["postage_id"] == null ? (long?)null : long.Parse(form["postage_id"]);
            bool? showcase = form["has_showcase"] == null ? (bool?)null : bool.Parse(form["has_showcase"]);
            var skuPrices = new List<KeyValuePair<JToken, string>>();
            foreach (string pair in (form["sku_prices"] ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int at = pair.LastIndexOf('=');
                string properties = at < 0 ? pair : pair.Substring(0, at);
                JToken sku = (item["skus"] ?? new JArray()).FirstOrDefault(s => (string)s["properties"] == properties);
                if (sku == null || at < 0)
                {
                    throw new TopError(15, "No SKU price for " + properties);
                }
                skuPrices.Add(new KeyValuePair<JToken, string>(sku, pair.Substring(at + 1)));
            }

            foreach (string key in new[] { "title", "price", "seller_cids", "freight_payer" })
            {
                if (form[key] != null)
                {
                    item[key] = form[key];
                }
            }
            if (postageId != null)
            {
                item["postage_id"] = postageId;
            }
            if (showcase != null)
            {
                item["has_showcase"] = showcase;
            }
            foreach (var skuPrice in skuPrices)
            {
                skuPrice.Key["price"] = skuPrice.Value;
            }
            if (listTime != null)
            {
                item["list_time"] = listTime.Value.ToString(TimeFormat);
            }
            bool changed = status != (string)item["approve_status"];
            item["approve_status"] = status;
            if (status == "onsale" && changed)
            {
                ((JObject)item).Remove("banner");
                DateTime listed = listTime ?? now;
                item["list_time"] = listed.ToString(TimeFormat);
                item["delist_time"] = listed.AddDays((int?)item["valid_thru"] ?? 7).ToString(TimeFormat);
            }
            else if (status == "instock" && listTime > now)
            {
                item["banner"] = "regular_shelved";
            }
            else if (status == "instock" && changed)
            {
                item["banner"] = "off_shelf";
                item["delist_time"] = now.ToString(TimeFormat);
            }
            item["modified"] = now.ToString(TimeFormat);
            return Changed(item);
        }

        /// <summary>
        /// A new item of the shop with the fields sent (empty ones count as not sent) under a new num_iid. It starts in stock
        /// under for_shelved, waiting to be listed, and then moves as Update moves it: "onsale" lists it now.
        /// </summary>
        private static JObject Add(JArray items, string nick, NameValueCollection form)
        {
            var sent = new NameValueCollection();
            foreach (string key in form.AllKeys.Except(new[] { "method", "app_key", "timestamp", "format", "v", "session" }).Where(k => !string.IsNullOrEmpty(form[k])))
            {
                sent[key] = form[key];
            }
            string missing = new[] { "title", "price", "num", "cid" }.FirstOrDefault(key => sent[key] == null);
            if (missing != null)
            {
                throw new TopError(40, "Missing required arguments: " + missing);
            }
            var item = new JObject();
            foreach (string key in sent.AllKeys)
            {
                item[key] = key == "num" || key == "cid" || key == "postage_id" ? (JToken)long.Parse(sent[key]) : sent[key];
            }
            item["num_iid"] = Shops.Values.SelectMany(shop => List(shop, "items")).Select(i => (long)i["num_iid"]).DefaultIfEmpty(520100000000).Max() + 1;
            item["nick"] = nick;
            item["valid_thru"] = 7;
            item["has_showcase"] = false;
            item["approve_status"] = "instock";
            item["banner"] = "for_shelved";
            item["created"] = DateTime.Now.ToString(TimeFormat);
            Update(item, sent);
            items.Add(item);
            return new JObject(new JProperty("item", new JObject(new JProperty("num_iid", item["num_iid"]), new JProperty("created", item["created"]))));
        }

        private static JObject Changed(JToken item)
        {
            return new JObject(new JProperty("item", new JObject(
                new JProperty("num_iid", item["num_iid"]), new JProperty("modified", item["modified"]))));
        }

        private static JToken Find(JArray items, string numIid)
        {
            long id = long.Parse(numIid ?? "");
            JToken item = items.FirstOrDefault(i => (long)i["num_iid"] == id);
            if (item == null)
            {
                throw new TopError(15, "Item does not exist: " + id);
            }
            return item;
        }

        /// <summary>One page (page_no from 1, page_size default 40) with total_results.</summary>
        private static JObject Page(IEnumerable<JToken> items, NameValueCollection form)
        {
            List<JToken> all = items.ToList();
            int size = form["page_size"] == null ? 40 : int.Parse(form["page_size"]);
            int no = form["page_no"] == null ? 1 : int.Parse(form["page_no"]);
            return new JObject(new JProperty("total_results", all.Count),
                new JProperty("items", new JArray(all.Skip((no - 1) * size).Take(size).Select(i => Pick(i, form["fields"])))));
        }

        /// <summary>
        /// The listed fields of an object (all of them without a list). "sku.price" picks price from each of "skus",
        /// and in general "a.b" picks b from each of the array "as".
        /// </summary>
        private static JToken Pick(JToken source, string fields)
        {
            // An empty or absent fields returns the whole object in this stub; real TOP treats
            // fields as a required argument of its item and postage queries and answers with a
            // missing-argument error.
            if (string.IsNullOrEmpty(fields))
            {
                return source.DeepClone();
            }
            var result = new JObject();
            foreach (string field in Split(fields))
            {
                int dot = field.IndexOf('.');
                if (dot < 0)
                {
                    if (source[field] != null)
                    {
                        result[field] = source[field].DeepClone();
                    }
                    continue;
                }
                string name = field.Substring(0, dot) + "s", sub = field.Substring(dot + 1);
                var from = source[name] as JArray;
                if (from == null)
                {
                    continue;
                }
                var to = result[name] as JArray;
                if (to == null)
                {
                    result[name] = to = new JArray(from.Select(x => new JObject()));
                }
                for (int k = 0; k < from.Count; k++)
                {
                    if (from[k][sub] != null)
                    {
                        to[k][sub] = from[k][sub].DeepClone();
                    }
                }
            }
            return result;
        }

        private static JObject Shop(string nick)
        {
            JObject shop;
            return Shops.TryGetValue(nick ?? "", out shop) ? shop : new JObject();
        }

        private static JArray List(JToken owner, string key)
        {
            var list = owner[key] as JArray;
            if (list == null)
            {
                owner[key] = list = new JArray();
            }
            return list;
        }

        private static IEnumerable<string> Split(string list)
        {
            return (list ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim());
        }
    }
}

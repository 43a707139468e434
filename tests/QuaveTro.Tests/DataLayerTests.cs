/*
 * Checks the data-layer providers against the SQLite file data/tools.tl. Each test writes through
 * a provider, then reads the result back with Sql, which opens its own connection, so the asserts
 * see what is stored. Keys come from GUID fragments, random numbers or clock ticks, so rows left
 * by earlier runs do not clash. The last two theories test EditFlag text and Good.Profit without
 * the database.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using QuaveTro.ApiClient.ShopExApi.Domain;
using QuaveTro.Common;
using QuaveTro.DAL;
using Xunit;

namespace QuaveTro.Tests
{
    public class DataLayerTests
    {
        static readonly Random random = new Random();

        /// <summary>The first column of each row, read from the data file itself rather than through the shared context.</summary>
        static List<string> Sql(string query, params object[] args)
        {
            var values = new List<string>();
            using (var db = new SQLiteConnection("data source=" + Path.Combine(TestSupport.ProgramDir, "data", "tools.tl")))
            using (var command = new SQLiteCommand(query, db))
            {
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, args[i]);
                db.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        values.Add(Convert.ToString(reader.GetValue(0), System.Globalization.CultureInfo.InvariantCulture));
            }
            return values;
        }

        static string Unique()
        {
            // The "N" format gives 32 hex digits with no dashes; the first 12 are enough to keep
            // names apart between runs.
            return Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        [Fact]
        public void UserInfo_UpdateLog_InsertsThenUpdates_ListIsThisMachineNewestFirst()
        {
            string first = Unique() + "@quavetro.test", second = Unique() + "@quavetro.test";
            var provider = new UserInfoProvider();

            Assert.True(provider.UpdateLog(first, "p1", true, true));
            Assert.True(provider.UpdateLog(second, "p2", false, false));
            // This row has another Mac and the newest login time, so leaving it out of the list
            // proves the list is limited to this machine.
            DBProvider.Instance.UserInfoes.AddObject(new UserInfo { EmailName = Unique(), Mac = "other", LastLoginTime = DateTime.Now.AddDays(1) });
            DBProvider.Instance.SaveChanges();
            // Newest first: second logged in after first.
            Assert.Equal(new[] { second, first }, provider.GetLastUserInfoList(2).Select(u => u.EmailName).ToArray());

            // A second UpdateLog for the same name updates the row instead of adding one, and
            // moves it to the front.
            Assert.True(provider.UpdateLog(first, "p3", false, false));

            Assert.Equal(new[] { first, second }, provider.GetLastUserInfoList(2).Select(u => u.EmailName).ToArray());
            // With remember-password off, the stored password reads as empty and both flags as 0;
            // Mac is this machine's.
            Assert.Equal(new[] { "|0|0|" + HostHelper.getLocalMac() }, Sql("select ifnull(Password, '') || '|' || IsRememberPassword || '|' || IsAutoLogin || '|' || Mac from UserInfo where EmailName = @p0", first));
            Assert.Equal(new[] { "" }, Sql("select ifnull(Password, '') from UserInfo where EmailName = @p0", second));
        }

        [Fact]
        public void Packages_AddStoresMonthWithoutPadding_BadIdAddsNothing()
        {
            // Random numeric id, at least seven digits, so a test package does not collide with
            // one from an earlier run.
            int id = random.Next(1000000, int.MaxValue);
            var provider = new PackageInfoProvider();
            var good = new PackageInfo { PackageId = id.ToString(), PackageName = "包" + id, FileName = id + ".zip", CreateTime4Net = new DateTime(2019, 3, 5, 8, 9, 10) };

            Assert.True(provider.Add(new List<PackageInfo> { good }, 77));
            // A PackageId that is not numeric makes Add return false, and the check at the next
            // step shows that no row was written.
            Assert.False(provider.Add(new List<PackageInfo> { new PackageInfo { PackageId = "x" + id, PackageName = "坏" + id } }, 77));

            // The month is stored without zero padding ("2019年3月", not 03), and create_time as
            // yyyy-MM-dd HH:mm:ss.
            Assert.Equal(new[] { "2019年3月|2019-03-05 08:09:10|77|0" }, Sql("select month || '|' || create_time || '|' || supplier_id || '|' || status from Package where package_id = @p0", id));
            Assert.Empty(Sql("select id from Package where package_name = @p0", "坏" + id));
            Assert.Contains(provider.GetPackageInfo(), p => p.package_id == id);
            Assert.Contains("2019年3月", provider.GetPackageMonthList());
        }

        [Fact]
        public void ShopInfo_Update_IsUpsertByNick()
        {
            string nick = "shop_" + Unique();
            var provider = new ShopInfoProvider();

            provider.Update(new ShopInfo { taobao_nick = nick, post_fee = 5m, location = "上海", valid_thru = 7 });
            // The same nick a second time overwrites every field; the single result row below
            // shows that no second row appears.
            provider.Update(new ShopInfo { taobao_nick = nick, post_fee = 8m, ems_fee = 20m, location = "杭州", valid_thru = 14, type = "fixed" });

            Assert.Equal(new[] { "8|20|杭州|14|fixed" }, Sql("select post_fee || '|' || ems_fee || '|' || location || '|' || valid_thru || '|' || type from ShopInfo where taobao_nick = @p0", nick));
            Assert.Equal(8m, provider.GetShopInfo(nick).post_fee);
        }

        /// <summary>
        /// SKU properties are "1627207:i" with price 10+i, so two SKUs cost "10.00" and "11.00".
        /// </summary>
        static TaoBaoItem Item(long numIid, string nick, int skus)
        {
            var item = new TaoBaoItem { num_iid = numIid, title = "商品" + numIid, taobao_nick = nick, price = "10.00", approve_status = "onsale" };
            for (int i = 0; i < skus; i++)
                item.Skus.Add(new TaoBaoSkuInfo { num_iid = numIid, properties = "1627207:" + i, price = (10 + i) + ".00" });
            return item;
        }

        [Fact]
        public void TaoBaoItems_InsertReplacesTheNicksItemsAndSkus()
        {
            string nick = "nick_" + Unique(), other = "nick_" + Unique();
            // Clock ticks give a new id range each run. The other nick's item, id + 9, lies in the
            // same range, so the SKU queries below also prove its SKUs survive.
            long id = DateTime.Now.Ticks;
            var provider = new TaoBaoItemProvider();
            provider.InsertTaoBaoItems(new List<TaoBaoItem> { Item(id + 9, other, 1) }, other);

            provider.InsertTaoBaoItems(new List<TaoBaoItem> { Item(id, nick, 2), Item(id + 1, nick, 0) }, nick);
            // Item id + 1 (no SKUs) comes back before item id (two SKUs).
            Assert.Equal(new[] { 0, 2 }, provider.GetAllItems(nick).ToList().Select(i => i.Skus.Count).ToArray());

            // A second insert for the same nick replaces all of its items and their SKUs and
            // leaves the other nick's rows alone.
            provider.InsertTaoBaoItems(new List<TaoBaoItem> { Item(id + 2, nick, 1) }, nick);

            Assert.Equal(new[] { (id + 2).ToString() }, Sql("select num_iid from TaoBaoItem where taobao_nick = @p0", nick));
            Assert.Equal(new[] { (id + 2).ToString(), (id + 9).ToString() }, Sql("select num_iid from TaoBaoSkuInfo where num_iid between @p0 and @p1 order by num_iid", id, id + 9));
            Assert.Single(provider.GetAllItems(other));

            // An item listed twice (on sale and in stock) fails the insert: the stored items stay, and the next sync works.
            Assert.ThrowsAny<Exception>(() => provider.InsertTaoBaoItems(new List<TaoBaoItem> { Item(id + 3, nick, 1), Item(id + 4, nick, 1), Item(id + 4, nick, 0) }, nick));
            // After the failed insert the nick still has only item id + 2, and the SKU table is
            // unchanged.
            Assert.Equal(new[] { id + 2 }, provider.GetAllItems(nick).ToList().Select(i => i.num_iid).ToArray());
            Assert.Equal(new[] { (id + 2).ToString(), (id + 9).ToString() }, Sql("select num_iid from TaoBaoSkuInfo where num_iid between @p0 and @p1 order by num_iid", id, id + 9));
            provider.InsertTaoBaoItems(new List<TaoBaoItem> { Item(id + 5, nick, 0) }, nick);
            Assert.Equal(new[] { (id + 5).ToString() }, Sql("select num_iid from TaoBaoItem where taobao_nick = @p0", nick));
        }

        [Theory]
        [InlineData(EditFlag.Green, "green")]
        [InlineData(EditFlag.Red, "red")]
        [InlineData((EditFlag)7, "7")]
        public void EditFlag_LocalString(EditFlag flag, string text)
        {
            Assert.Equal(text, flag.ToLocalString());
        }

        [Theory]
        [InlineData(120.0, 85.0, 35.0)]
        [InlineData(null, 50.0, -50.0)]
        [InlineData(99.5, null, 99.5)]
        public void Good_Profit_IsPriceLessMemberPrice(double? price, double? memberPrice, double profit)
        {
            var good = new Good { price = (decimal?)price, member_price = (decimal?)memberPrice };
            Assert.Equal((decimal)profit, good.Profit);
        }
    }
}

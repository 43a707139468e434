/*
 * Exercises the shop-goods view end to end. A helper class seeds Package, Good and TaoBaoItem rows
 * with raw SQL against the program's SQLite file, builds the view, and drives its private handlers
 * and grids by reflection as its controls would. The test class then checks the grids, the
 * database and the shop server's answers. Modal forms that a handler opens are answered from a
 * WinForms timer ticking inside their message loop, so a test never waits on a person. Each test
 * tags its rows with a fresh eight-character id, so its filters see only its own rows, and several
 * tests compare results with JSON data files read from the repository.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json.Linq;
using QuaveTro.Common;
using QuaveTro.DAL;
using QuaveTro.Main;
using Top.Api.Domain;
using Xunit;
using static QuaveTro.Tests.TestSupport;

namespace QuaveTro.Tests
{
    /// <summary>Seeds rows, opens the shop-goods view and drives its handlers the way its controls do.</summary>
    internal static class Sg
    {
        /// <summary>
        /// One generator for the ids that Package and Item draw, so quick successive calls don't
        /// repeat the time-seeded sequence that separately built Random objects can share.
        /// </summary>
        static readonly Random Rnd = new Random();

        /// <summary>
        /// The first eight hex digits of a new GUID, e.g. "3f2a9c1b". Tests prefix titles and
        /// outer_ids with it so their LIKE and StartsWith filters match only their own rows.
        /// </summary>
        public static string Uid() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        public static FromShopGoods Open()
        {
            // A Taobao sign-in must be in place before the view is built. The view reads its lists
            // while it is constructed, so tests seed rows before calling Open.
            AuthorizeTaobao();
            return new FromShopGoods();
        }

        /// <summary>
        /// Reads a private field. The many F calls below reach controls and lists that the view
        /// keeps private.
        /// </summary>
        public static T F<T>(object o, string name) { return Field<T>(o, name); }

        public static void Set(object o, string name, object value)
        {
            // Writes a private instance field; the download test uses it to shrink the view's size
            // fields. GetField returns null for a wrong name, so a typo fails here with a
            // NullReferenceException.
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
        }

        public static void Bar(FromShopGoods s, string handler, string item)
        {
            // The form is the sender, and the event data carries the bar item read from the
            // private field named by item, as a bar button click would provide.
            Call(s, handler, s, new ItemClickEventArgs(F<BarItem>(s, item)));
        }

        /// <summary>
        /// For handlers that take plain EventArgs, with the form itself as the sender.
        /// </summary>
        public static void Click(Form f, string handler) { Call(f, handler, f, EventArgs.Empty); }

        /// <summary>Runs action, answers OK to each modal form it opens and returns their texts (a form's type name).</summary>
        public static List<string> Boxes(Action action)
        {
            var texts = new List<string>();
            // Every modal Form is answered, so message boxes and other forms alike are logged and
            // closed with OK.
            WithDialogs<Form>(action, f =>
            {
                texts.Add(Text(f));
                f.DialogResult = DialogResult.OK;
            });
            return texts;
        }

        static string Text(Form f)
        {
            // Message boxes keep their text in the private field msgbox_text. A form without that
            // field is logged by its type name, which is why some expected lists contain
            // "FormArea" or "Login".
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text == null ? f.GetType().Name : (string)text.GetValue(f);
        }

        /// <summary>
        /// Runs action and answers the first T it opens once, from the message loop; message boxes are closed, and a
        /// T still open after its answer is cancelled, so a failing handler ends the test instead of hanging it. Returns the type
        /// names of the T forms and the texts of the boxes.
        /// </summary>
        public static List<string> Dialogs<T>(Action action, Action<T> answer) where T : Form
        {
            var log = new List<string>();
            // Forms already answered. A T that turns up here again is one whose answer didn't
            // close it.
            var seen = new HashSet<Form>();
            // True from the moment an answer is queued until it returns, so a tick neither queues
            // a second answer nor cancels the form being answered.
            bool busy = false;
            // A WinForms timer ticks on the UI thread, also inside a modal form's own message
            // loop. That is how the open dialogs are reached while action is blocked in
            // ShowDialog.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only modal, visible forms count. Reverse puts the most recently opened
                    // first, so a box raised on top of a T is closed before the T is looked at.
                    // ToList copies the collection because closing forms changes
                    // Application.OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).Reverse().ToList())
                    {
                        // Boxes are matched by type name and answered OK whatever buttons they
                        // show.
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            log.Add(Text(f));
                            f.DialogResult = DialogResult.OK;
                        }
                        else if (f is T && !busy && seen.Add(f))
                        {
                            // The log gets the type name of T, not the form's caption.
                            log.Add(typeof(T).Name);
                            busy = true;
                            // BeginInvoke defers the answer to a later message, so the tick
                            // returns first. The answer may itself open boxes, and later ticks
                            // close those.
                            f.BeginInvoke((Action)(() =>
                            {
                                answer((T)f);
                                busy = false;
                            }));
                        }
                        else if (f is T && !busy)
                        {
                            // seen.Add returned false here: this T was answered and is still open,
                            // so it is cancelled to end its ShowDialog.
                            f.DialogResult = DialogResult.Cancel;
                        }
                    }
                };
                // The timer must run before action starts, because action blocks until its modal
                // forms close. Disposing the timer at the end of using stops the polling.
                timer.Start();
                action();
            }
            return log;
        }

        public static object Sql(string sql)
        {
            // A new connection per statement to data/tools.tl under the program directory, apart
            // from the program's own DBProvider context.
            using (var db = new SQLiteConnection("data source=" + Path.Combine(ProgramDir, "data", "tools.tl")))
            using (var command = new SQLiteCommand(sql, db))
            {
                db.Open();
                // ExecuteScalar gives the first column of the first row, which is null for insert,
                // update and delete. SQLite returns count(*) as a long, which is why callers cast
                // to long.
                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }

        /// <summary>Deletes the stored goods that match, through the program's context, so it keeps none of them.</summary>
        public static void DropGoods(Expression<Func<Good, bool>> which)
        {
            // ToList reads all matches before any delete, so the query isn't enumerated while the
            // context changes. A single SaveChanges then writes every delete.
            foreach (Good old in DBProvider.Instance.Goods.Where(which).ToList())
            {
                DBProvider.Instance.DeleteObject(old);
            }
            DBProvider.Instance.SaveChanges();
        }

        /// <summary>
        /// Convert.ToString maps null (no row, or a NULL value) to "", so a missing row compares as
        /// an empty string.
        /// </summary>
        public static string Str(string sql) { return Convert.ToString(Sql(sql)); }

        public static JToken Data(string file)
        {
            // Climbs five directories above the program directory to reach the repository's JSON
            // data files, which the tests compare the view against.
            return JToken.Parse(File.ReadAllText(Path.Combine(ProgramDir, "..", "..", "..", "..", "..", "stubs", "StandInServer", "data", file)));
        }

        /// <summary>
        /// A package of the demo supplier with goods "outer_id|title[|delete_flag]"; returns its id. Earlier tests'
        /// packages go, so the package list stays short.
        /// </summary>
        public static int Package(string file, params string[] goods)
        {
            DBProvider.Instance.Packages.Count();
            // Package rows of the marker month '2099年1月' are the ones this helper inserts, so each
            // call first removes all earlier ones. Their Good rows are left in place.
            Sql("delete from Package where month = '2099年1月'");
            // The range starts at 100000000, far above the fixed package ids 1002 and 1003 that
            // other tests read.
            int id = Rnd.Next(100000000, int.MaxValue);
            // The file argument becomes fileName, which the view shows as the package's caption
            // and checked-list description.
            Sql(string.Format("insert into Package (package_id, package_name, create_time, supplier_id, status, fileName, month) values ({0}, 'p', '2099-01-01 00:00:00', 101, 0, '{1}', '2099年1月')", id, file));
            foreach (string good in goods)
            {
                // Example: "x1c|回收x1|1" gives outer_id x1c, title 回收x1 and delete_flag 1. With
                // only two parts, delete_flag is "0".
                string[] p = good.Split('|');
                // Every good gets price 100, member_price 60, num 5, postage 5001 全国包邮 and
                // seller_cids ',1,'. Tests rely on 60 as the untouched member price.
                Sql(string.Format("insert into Good (outer_id, title, price, member_price, num, package_id, delete_flag, list_time, postage_id, postage_name, freight_payer, seller_cids) values ('{0}', '{1}', 100, 60, 5, {2}, {3}, '2025-06-01 09:00:00', 5001, '全国包邮', 'buyer', ',1,')",
                    p[0], p[1], id, p.Length > 2 ? p[2] : "0"));
            }
            return id;
        }

        /// <summary>A local online item of the shop; returns its num_iid.</summary>
        public static long Item(string title, string status = "onsale", bool showcase = false, int skus = 0)
        {
            DBProvider.Instance.TaoBaoItems.Count();
            // Ids fall between 7000000000001 and 7002147483646, and Rnd keeps successive ones
            // apart.
            long id = 7000000000000L + Rnd.Next(1, int.MaxValue);
            // The seeded price '100.00' and member_price 60 fix the numbers that the edit tests
            // derive. An instock item gets the banner ',off_shelf,' and any other status a NULL
            // banner. outer_id is 'O' followed by the id.
            Sql(string.Format("insert into TaoBaoItem (num_iid, title, type, cid, seller_cids, num, valid_thru, list_time, delist_time, price, freight_payer, has_showcase, approve_status, postage_id, outer_id, banner, taobao_nick, member_price) values ({0}, '{1}', 'fixed', 50010850, ',1,2,', 5, 7, '2025-06-01 09:00:00', '2025-06-08 09:00:00', '100.00', 'buyer', {2}, '{3}', 5001, 'O{0}', {4}, '{5}', 60)",
                id, title, showcase ? 1 : 0, status, status == "instock" ? "',off_shelf,'" : "null", Nick));
            for (int k = 0; k < skus; k++)
            {
                // Sku rows differ only in the digit k inside properties, so an item with skus = 2
                // has two distinct rows.
                Sql(string.Format("insert into TaoBaoSkuInfo (properties, price, num_iid) values ('1627207:2834{0};20509:28314', '100.00', {1})", k, id));
            }
            return id;
        }

        public static List<TreeListNode> Nodes(FromShopGoods s, string tree)
        {
            // allNodes is the tree's private list, and it holds nested nodes too, which is how
            // child captions such as a category name are found.
            return F<List<TreeListNode>>(F<TreeList>(s, tree), "allNodes");
        }

        public static TreeListNode Node(FromShopGoods s, string tree, string caption)
        {
            // Last picks the newest node when a caption occurs twice. A caption that is not
            // present throws InvalidOperationException.
            return Nodes(s, tree).Last(n => caption.Equals(n.GetValue(0)));
        }

        public static void Focus(FromShopGoods s, string tree, string caption)
        {
            // Selecting another node first makes selecting the target a real change, even when it
            // was already selected. A tree holding only the target node would throw here.
            Nodes(s, tree).First(n => !caption.Equals(n.GetValue(0))).Selected = true;
            Node(s, tree, caption).Selected = true;
        }

        public static List<Good> Goods(FromShopGoods s) { return (List<Good>)F<GridControl>(s, "gridControlStock").DataSource; }

        public static List<Item> Items(FromShopGoods s) { return (List<Item>)F<GridControl>(s, "gridItems").DataSource; }

        public static void Tick(FromShopGoods s, params string[] outerIds)
        {
            GridView view = F<GridView>(s, "gridViewStock");
            List<Good> rows = Goods(s);
            for (int i = 0; i < rows.Count; i++)
            {
                // Every row is set, so rows not named are unticked. SetRowCellValue goes through
                // the view as a cell edit would.
                view.SetRowCellValue(i, "SelectFlag", outerIds.Contains(rows[i].outer_id));
            }
        }

        public static void Tick(FromShopGoods s, params long[] numIids)
        {
            GridView view = F<GridView>(s, "gridViewOnLine");
            List<Item> rows = Items(s);
            for (int i = 0; i < rows.Count; i++)
            {
                // Same as the stock overload, but on the online grid's CheckFlag and keyed by
                // num_iid.
                view.SetRowCellValue(i, "CheckFlag", numIids.Contains(rows[i].NumIid));
            }
        }

        /// <summary>A left click in the middle of r, delivered to the control as the window system delivers a user's click.</summary>
        public static void Press(Control c, System.Drawing.Rectangle r)
        {
            // The centre of r in client coordinates; for example, r = (10, 20, 40, 16) gives (30,
            // 28). The screen cursor is then placed over that same point.
            var p = new System.Drawing.Point(r.X + r.Width / 2, r.Y + r.Height / 2);
            Cursor.Position = c.PointToScreen(p);
            foreach (int message in new[] { 0x201, 0x202 })
            {
                // The two messages go through the control's WndProc in order. The first carries 1
                // in wParam and the second 0. lParam packs y into the high word and x into the low
                // word, so (30, 28) becomes 0x1C001E.
                Call(c, "WndProc", Message.Create(c.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)((p.Y << 16) | p.X)));
            }
            // Processes anything the click posted before the caller asserts on the grid.
            Application.DoEvents();
        }

        /// <summary>
        /// Index into the online grid's list, or -1 when the item isn't shown.
        /// </summary>
        public static int Row(FromShopGoods s, long numIid) { return Items(s).FindIndex(i => i.NumIid == numIid); }

        /// <summary>Ticks the categories with these cids in FormArea and confirms.</summary>
        public static void PickCats(FormArea f, params string[] cids)
        {
            foreach (var item in F<CheckedListBoxControl>(f, "ckl_cats").Items)
            {
                // Every item is set, so categories ticked earlier but not listed are cleared.
                // Value is compared as a string cid.
                item.CheckState = cids.Contains((string)item.Value) ? CheckState.Checked : CheckState.Unchecked;
            }
            Sg.Click(f, "btn_ok_Click");
        }

        /// <summary>"下载更新", confirming the overwrite prompt.</summary>
        public static List<string> Download(FromShopGoods s)
        {
            // Boxes answers OK to the overwrite prompt and to any box that follows, and returns
            // their texts.
            return Boxes(() => Bar(s, "barDownOnLine_ItemClick", "barDownOnLine"));
        }

        /// <summary>Runs action and confirms the FormUpload it opens once it has processed its items.</summary>
        public static void Upload(Action action)
        {
            WithDialogs<FormUpload>(action, f =>
            {
                // The button is clicked only once it is enabled, which marks that the form has
                // processed its items.
                if (F<SimpleButton>(f, "btn_ok").Enabled)
                {
                    Sg.Click(f, "btn_ok_Click");
                }
            });
        }
    }

    /// <summary>
    /// Each test seeds its own rows before building the view and disposes the view through using.
    /// Assertions on the database after the using block see what the view saved.
    /// </summary>
    public class ShopGoodsTests
    {
        [Fact]
        public void OpeningTheViewLoadsAppKeyTemplatesCategoriesItemsPackagesAndSettings()
        {
            string uid = Sg.Uid();
            long item = Sg.Item("开店" + uid);
            int package = Sg.Package(uid + ".zip");
            // A random EMS fee from 0.01 to 49.99 shows that the spin edit displays the stored
            // value and not one left by an earlier run.
            decimal ems = new Random().Next(1, 5000) / 100m;
            AuthorizeTaobao();
            new ShopInfoProvider().Update(new ShopInfo { taobao_nick = Nick, ems_fee = ems, express_fee = 1, post_fee = 2, valid_thru = 1, is_xinpin = 2, type = "0", location = "杭州市" });
            // Cleared first, so the assertion below proves the view fetched the app key itself.
            FormBase.CurrentTaobaoUserInfo.AppKey = null;
            using (var shop = new FromShopGoods())
            {
                JToken top = Sg.Data("top_quavetro_shop.json");
                Assert.Equal((string)Sg.Data("appkey.json")["ApiKey"], FormBase.CurrentTaobaoUserInfo.AppKey.ApiKey);
                Assert.Equal(top["postages"].Select(p => (string)p["name"]), FromShopGoods.postageList.Select(p => p.Name));
                TreeListNode root = Sg.Node(shop, "treeListOnLine", "出售中的宝贝");
                // The non-public TreeNode property gives the WinForms TreeNode behind the root.
                // Each child is rendered as "name:cid(child names)", with the cid taken from its
                // TreeListNode's tag.
                var tree = ((TreeNode)root.GetType().GetProperty("TreeNode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(root)).Nodes.Cast<TreeNode>()
                    .Select(n => n.Text + ":" + ((TreeListNode)n.Tag).Tag + "(" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text)) + ")");
                var cats = top["seller_cats"];
                // The same shape built from the JSON seller_cats: top-level categories are those
                // with parent_cid 0, each followed by its children's names in file order.
                Assert.Equal(cats.Where(c => (long)c["parent_cid"] == 0).Select(c => c["name"] + ":" + c["cid"] + "(" + string.Join(",", cats.Where(k => (long)k["parent_cid"] == (long)c["cid"]).Select(k => (string)k["name"])) + ")"), tree);
                Item shown = Sg.Items(shop).Single(i => i.NumIid == item);
                Assert.Equal("开店" + uid, shown.Title);
                Assert.Equal("全国包邮", shown.PostageName);
                // The seeded seller_cids ',1,2,' must resolve to these two names.
                Assert.Equal("女装,连衣裙", shown.SellerCidNames);
                Assert.Contains(Sg.F<CheckedListBoxControl>(shop, "ckl_package").Items, i => uid + ".zip" == i.Description && package.ToString() == (string)i.Value);
                Assert.Equal(package.ToString(), Sg.Node(shop, "treeListStock", uid + ".zip").Tag);
                Assert.Equal("有数据包可提供下载", Sg.F<GroupControl>(shop, "groupDown").Text);
                Assert.Equal(ems, Sg.F<SpinEdit>(shop, "txtEMS").Value);
                // The valid_thru 1 and is_xinpin 2 saved above must appear as these selected
                // indexes.
                Assert.Equal(1, Sg.F<ComboBoxEdit>(shop, "cmbValidity").SelectedIndex);
                Assert.Equal(2, Sg.F<ComboBoxEdit>(shop, "cmbNewOrOld").SelectedIndex);
                Assert.Equal("杭州市", Sg.F<ButtonEdit>(shop, "btnEditArea").Text);
            }
        }

        [Fact]
        public void PackageListIsStoredAndTheCheckedPackageIsDownloadedAsGoods()
        {
            Sg.DropGoods(g => g.outer_id == "BB3001");
            // Emptying the stored download time lets the check below see the time the view writes
            // while opening.
            IniHelper.WriteToIni("downPackgeTime", "downTime", "");
            long stored = (long)Sg.Sql("select count(*) from Package where package_id = 1003");
            // One second back, as a margin for a stored time less precise than DateTime.Now.
            DateTime start = DateTime.Now.AddSeconds(-1);
            using (var shop = Sg.Open())
            {
                // Opening the view stores package 1003 again, so its row count grows by exactly
                // one.
                Assert.Equal(stored + 1, (long)Sg.Sql("select count(*) from Package where package_id = 1003"));
                Assert.InRange(DateTime.Parse(IniHelper.ReadFromIni("downPackgeTime", "downTime")), start, DateTime.Now);
                var list = Sg.F<CheckedListBoxControl>(shop, "ckl_package");
                CheckedListBoxItem package = list.Items.Last(i => "1003".Equals(i.Value));
                Assert.Equal("2015帆布包.zip", package.Description);
                package.CheckState = CheckState.Checked;
                // The handler runs twice in a row, and the single row read below must still hold
                // the package's values afterwards.
                Call(shop, "btnDown_Click", shop, EventArgs.Empty);
                Call(shop, "btnDown_Click", shop, EventArgs.Empty);
            }
            // Writes any pending changes of the program's context before the raw SQL read.
            DBProvider.Instance.SaveChanges();
            // The fields are joined with '|': package 1003, the title, price 45, member price 22
            // and delete_flag 0.
            Assert.Equal("1003|文艺帆布单肩包|45|22|0", Sg.Str("select package_id || '|' || title || '|' || price || '|' || member_price || '|' || delete_flag from Good where outer_id = 'BB3001'"));
        }

        [Fact]
        public void StockTreeNodesShowPackageDuplicateAndRecycledGoods()
        {
            string u = Sg.Uid();
            // Goods a and b share a title, so both count as duplicates. c carries delete_flag 1.
            Sg.Package(u + ".zip", u + "a|同名" + u, u + "b|同名" + u, u + "c|回收" + u + "|1");
            using (var shop = Sg.Open())
            {
                // Selects the node and lists this test's outer_ids shown in the grid, sorted and
                // comma-joined.
                Func<string, string> shown = node =>
                {
                    Sg.Focus(shop, "treeListStock", node);
                    return string.Join(",", Sg.Goods(shop).Where(g => g.outer_id.StartsWith(u)).Select(g => g.outer_id).OrderBy(x => x));
                };
                // The package node lists c even though it is recycled. The not-uploaded and
                // duplicate nodes leave it out, and the recycle bin shows c alone.
                Assert.Equal(u + "a," + u + "b," + u + "c", shown(u + ".zip"));
                Assert.Equal(u + "a," + u + "b", shown("未上传至店铺的宝贝"));
                Assert.Equal(u + "a," + u + "b", shown("名称重复的宝贝"));
                Assert.Equal(u + "c", shown("回收站"));
            }
        }

        [Fact]
        public void StockGridEditsAreSaved()
        {
            string u = Sg.Uid();
            Sg.Package(u + ".zip", u + "a|编辑" + u, u + "b|别的" + u);
            using (var shop = Sg.Open())
            {
                Sg.Focus(shop, "treeListStock", u + ".zip");
                var view = Sg.F<GridView>(shop, "gridViewStock");
                Assert.Equal(u + "a", Sg.Goods(shop)[0].outer_id);
                view.SetRowCellValue(0, "title", "新名" + u);
                view.SetRowCellValue(0, "price", 150.5m);
                view.SetRowCellValue(0, "member_price", 70.25m);
                // The grid's postage column uses this repository combo. A ComboBoxEdit filled with
                // its items plays the in-place editor: it points at 标准运费 and is passed as the
                // sender when the repository's SelectedIndexChanged is raised.
                var combo = Sg.F<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(shop, "ComboBoxStock");
                var box = new ComboBoxEdit();
                box.Properties.Items.AddRange(combo.Items);
                box.SelectedIndex = combo.Items.ToList().FindIndex(i => i.ToString() == "标准运费");
                Call(combo, "RaiseSelectedIndexChanged", box);
                // Clicking the category cell of row 0 opens FormArea, where cids 3 and 6 are
                // ticked and confirmed.
                Assert.Equal(new[] { "FormArea" }, Sg.Dialogs<FormArea>(() => Call(shop, "gridViewStock_RowCellClick", view, new RowCellClickEventArgs(0, Sg.F<DevExpress.XtraGrid.Columns.GridColumn>(shop, "stock_seller_names"))), f => Sg.PickCats(f, "3", "6")));
                // Only the edited row is marked; row 1 keeps EditFlag 0.
                Assert.Equal(1, Sg.Goods(shop)[0].EditFlag);
                Assert.Equal(0, Sg.Goods(shop)[1].EditFlag);
            }
            // Postage 标准运费 is stored as postage_id 5003, and cids ',3,6,' are stored with the
            // names T恤,围巾. Row b's title is untouched.
            Assert.Equal("新名" + u + "|150.5|70.25|5003|标准运费|,3,6,|T恤,围巾", Sg.Str("select title || '|' || price || '|' || member_price || '|' || postage_id || '|' || postage_name || '|' || seller_cids || '|' || seller_names from Good where outer_id = '" + u + "a'"));
            Assert.Equal("别的" + u, Sg.Str("select title from Good where outer_id = '" + u + "b'"));
        }

        [Fact]
        public void ClickOnARowTicksThatRowAndClickOnTheHeaderSelectsAndClearsAllRows()
        {
            string u = Sg.Uid();
            Sg.Package(u + ".zip", u + "a|全选" + u, u + "b|全选" + u + "b", u + "c|全选" + u + "c");
            using (var shop = Sg.Open())
            using (var form = new Form { Width = 1000, Height = 700 })
            {
                shop.Dock = DockStyle.Fill;
                form.Controls.Add(shop);
                // The view must sit in a shown form for its cells to have handles and screen
                // positions. Tab 1 is selected before the stock node is focused.
                form.Show();
                Sg.F<DevExpress.XtraTab.XtraTabControl>(shop, "xtraTabShopGoods").SelectedTabPageIndex = 1;
                Sg.Focus(shop, "treeListStock", u + ".zip");
                Application.DoEvents();
                // Grid is a private DataGridView inside the grid control, and its cell rectangles
                // give the points to click.
                var cells = Sg.F<DataGridView>(Sg.F<GridControl>(shop, "gridControlStock"), "Grid");
                // Column 0 in b's row: a click there ticks b alone.
                Sg.Press(cells, cells.GetCellDisplayRectangle(0, Sg.Goods(shop).FindIndex(g => g.outer_id == u + "b"), false));
                Assert.Equal(new[] { u + "b" }, Sg.Goods(shop).Where(g => g.SelectFlag == true).Select(g => g.outer_id));
                // Row -1 is the header cell of column 0. The first header click ticks all rows and
                // the second clears them.
                Sg.Press(cells, cells.GetCellDisplayRectangle(0, -1, false));
                Assert.All(Sg.Goods(shop), g => Assert.True(g.SelectFlag));
                Sg.Press(cells, cells.GetCellDisplayRectangle(0, -1, false));
                Assert.All(Sg.Goods(shop), g => Assert.False(g.SelectFlag));
            }
        }

        [Fact]
        public void UploadAddsTheTickedGoodsToTheShopAndKeepsAGoodTheShopRefuses()
        {
            string u = Sg.Uid();
            Sg.Package(u + ".zip", u + "a|上传" + u + "a", u + "b|上传" + u + "b", u + "c|上传" + u + "c", u + "d|上传" + u + "d");
            // a, b and d get cid 50000671. c has none, and the shop refuses it.
            Sg.Sql("update Good set cid = 50000671 where outer_id in ('" + u + "a', '" + u + "b', '" + u + "d')");
            using (var shop = Sg.Open())
            {
                Sg.Focus(shop, "treeListStock", u + ".zip");
                // d is left unticked, so it stays local even though it has a category.
                Sg.Tick(shop, u + "a", u + "b", u + "c");
                string box = Sg.Boxes(() => Sg.Bar(shop, "barUploadStock_ItemClick", "barUploadStock")).Single();
                // There is one box: it reports two uploads and names c's title, not a's or b's.
                Assert.StartsWith("成功上传2个宝贝", box);
                Assert.Equal(new[] { "上传" + u + "c" }, new[] { "a", "b", "c" }.Select(k => "上传" + u + k).Where(box.Contains));
                // a and b now sit in the shop's inventory with the banner for_shelved.
                Assert.Equal(new[] { u + "a|上传" + u + "a|for_shelved", u + "b|上传" + u + "b|for_shelved" }, InStock(u));
                // The grid keeps the refused c and the unticked d, and only those two rows remain
                // in Good.
                Assert.Equal(new[] { u + "c", u + "d" }, Sg.Goods(shop).Select(g => g.outer_id).OrderBy(o => o));
                Assert.Equal(2L, Sg.Sql("select count(*) from Good where outer_id like '" + u + "%'"));
            }
        }

        [Fact]
        public void UploadToTheShopDownloadsTheCheckedPackageAndAddsItsGoodsToTheShop()
        {
            // Goods left from an earlier run of package 1002 are removed first, so the final count
            // starts from zero.
            Sg.DropGoods(g => g.package_id == 1002);
            var goods = Sg.Data("packages.json").Single(p => (string)p["PackageId"] == "1002")["Goods"];
            using (var shop = Sg.Open())
            {
                Sg.F<CheckedListBoxControl>(shop, "ckl_package").Items.Last(i => "1002".Equals(i.Value)).CheckState = CheckState.Checked;
                // Ticking package 1002 and pressing upload must show one box that counts every
                // good listed for it in packages.json.
                Assert.Equal(new[] { "成功上传" + goods.Count() + "个宝贝" }, Sg.Boxes(() => Call(shop, "btnUpLoad_Click", shop, EventArgs.Empty)));
                // Each good arrives in the shop inventory as outer_id|title|for_shelved. The
                // filter takes outer_ids beginning with KZ.
                Assert.Equal(goods.Select(g => g["outer_id"] + "|" + g["title"] + "|for_shelved").OrderBy(g => g), InStock("KZ"));
                // After the upload, no Good row of package 1002 is kept.
                Assert.Equal(0L, Sg.Sql("select count(*) from Good where package_id = 1002"));
            }
        }

        [Fact]
        public void StockGoodsGoToTheRecycleBinComeBackAndAreDeletedForGood()
        {
            string u = Sg.Uid();
            Sg.Package(u + ".zip", u + "a|删" + u, u + "b|留" + u);
            // Lists outer_id=delete_flag for this test's goods ordered by outer_id, for example
            // 'x1a=1,x1b=0'. With no rows, Str gives "".
            Func<string> flags = () => Sg.Str("select group_concat(outer_id || '=' || delete_flag) from (select * from Good where outer_id like '" + u + "%' order by outer_id)");
            using (var shop = Sg.Open())
            {
                Sg.Focus(shop, "treeListStock", u + ".zip");
                Sg.Tick(shop, u + "a");
                // The first delete shows no box and only sets delete_flag to 1.
                Assert.Empty(Sg.Boxes(() => Sg.Bar(shop, "barDeleteStock_ItemClick", "barDeleteStock")));
                Assert.Equal(u + "a=1," + u + "b=0", flags());
                Sg.Focus(shop, "treeListStock", "回收站");
                Sg.Tick(shop, u + "a");
                // Restoring from the recycle bin sets the flag back to 0 and drops the good from
                // the bin's list.
                Sg.Bar(shop, "barRestoreStock_ItemClick", "barRestoreStock");
                Assert.Equal(u + "a=0," + u + "b=0", flags());
                Assert.DoesNotContain(Sg.Goods(shop), g => g.outer_id == u + "a");
                Sg.Focus(shop, "treeListStock", u + ".zip");
                Sg.Tick(shop, u + "a");
                Sg.Bar(shop, "barDeleteStock_ItemClick", "barDeleteStock");
                Sg.Focus(shop, "treeListStock", "回收站");
                Sg.Tick(shop, u + "a");
                // A delete from the recycle bin removes the row itself, so only b is left at the
                // end.
                Sg.Bar(shop, "barDeleteStock_ItemClick", "barDeleteStock");
                Assert.DoesNotContain(Sg.Goods(shop), g => g.outer_id == u + "a");
            }
            Assert.Equal(u + "b=0", flags());
        }

        [Theory]
        [InlineData(0, "a")]
        [InlineData(1, "c")]
        public void StockSearchLooksInTheChosenCategory(int category, string found)
        {
            string u = Sg.Uid();
            // a matches the keyword and b doesn't. c matches but is recycled (flag 1).
            Sg.Package(u + ".zip", u + "a|找" + u + "甲", u + "b|别" + u, u + "c|找" + u + "丙|1");
            using (var shop = Sg.Open())
            {
                // The search runs twice, and the tree must still hold a single result node
                // afterwards.
                for (int i = 0; i < 2; i++)
                {
                    Assert.Equal(new[] { "FormSearchBox" }, Sg.Dialogs<FormSearchBox>(() => Sg.Bar(shop, "barSearchStock_ItemClick", "barSearchStock"), f =>
                    {
                        Sg.F<TextEdit>(f, "txt_keywords").Text = "找" + u;
                        // Per the InlineData, category 0 finds only a and category 1 only the
                        // recycled c.
                        Sg.F<ComboBoxEdit>(f, "cmb_category").SelectedIndex = category;
                        Sg.Click(f, "btn_search_Click");
                    }));
                    Assert.Equal(new[] { u + found }, Sg.Goods(shop).Select(g => g.outer_id));
                }
                Assert.Single(Sg.F<TreeList>(shop, "treeListStock").Nodes, n => "查询结果".Equals(n.GetValue(0)));
                Sg.Focus(shop, "treeListStock", "查询结果");
                Assert.Equal(new[] { u + found }, Sg.Goods(shop).Select(g => g.outer_id));
            }
        }

        [Theory]
        [InlineData("barUploadOnLine_ItemClick", "barUploadOnLine", "请选择要上传的宝贝")]
        [InlineData("bar_btn_del_ItemClick", "bar_btn_del", "请选择要删除的宝贝信息")]
        [InlineData("barDeleteStock_ItemClick", "barDeleteStock", "请选择要删除的数据！")]
        [InlineData("barRestoreStock_ItemClick", "barRestoreStock", "请选择要还原的数据！")]
        [InlineData("btnView_Click", null, "请先进行宝贝检测:)")]
        public void ActionsWithNothingSelectedSayWhatIsMissing(string handler, string item, string message)
        {
            string u = Sg.Uid();
            // An online item and a package good are seeded so both grids have rows, and none of
            // them is ticked.
            Sg.Item("未选" + u);
            Sg.Package(u + ".zip", u + "a|未选" + u);
            using (var shop = Sg.Open())
            {
                Sg.Focus(shop, "treeListStock", u + ".zip");
                Assert.NotEmpty(Sg.Items(shop));
                Action click = () => { if (item == null) Call(shop, handler, shop, EventArgs.Empty); else Sg.Bar(shop, handler, item); };
                // Each action must show exactly one box with its message. btnView_Click is a plain
                // button handler, so it gets no bar item.
                Assert.Equal(new[] { message }, Sg.Boxes(click));
            }
        }

        /// <summary>
        /// The fixed order in which downloaded banners are expected. An item's banner keeps only
        /// these values, each wrapped in commas.
        /// </summary>
        static readonly string[] Banners = { "regular_shelved", "never_on_shelf", "sold_out", "off_shelf", "for_shelved", "violation_off_shelf" };

        static List<Item> OnServer(bool onSale, string fields)
        {
            var client = new Top.Api.DefaultTopClient(UrlAddress.TaoBaoTopApiUrl, FormBase.CurrentTaobaoUserInfo.AppKey.ApiKey, "");
            string session = FormBase.CurrentTaobaoUserInfo.UserInfo.Session;
            // Asks the shop itself for on-sale or inventory items in one request of up to 200.
            // Tests compare the view with this answer.
            return onSale ? client.Execute(new Top.Api.Request.ItemsOnsaleGetRequest { Fields = fields, PageSize = 200 }, session).Items
                : client.Execute(new Top.Api.Request.ItemsInventoryGetRequest { Fields = fields, PageSize = 200 }, session).Items;
        }

        /// <summary>The shop's in-stock items whose outer_id starts with prefix, as "outer_id|title|banner".</summary>
        static List<string> InStock(string prefix)
        {
            // A null OuterId counts as "", so it matches no prefix and never throws. The result is
            // sorted.
            return OnServer(false, "outer_id,title,banner").Where(i => (i.OuterId ?? "").StartsWith(prefix)).Select(i => i.OuterId + "|" + i.Title + "|" + i.Banner).OrderBy(i => i).ToList();
        }

        [Theory]
        [InlineData(200, 20)]
        [InlineData(7, 3)]
        [InlineData(2, 1)]
        public void DownloadFetchesEveryPageAndBannerStoresTheItemsAndShowsThemByCategory(int page, int detail)
        {
            using (var shop = Sg.Open())
            {
                // Changing the private size fields makes the download split its requests
                // differently. Each InlineData row must give the same stored and shown result.
                Sg.Set(shop, "MAX_PAGE_SIZE", page);
                Sg.Set(shop, "MAX_DETAIL_PAGE_SIZE", detail);
                Sg.Download(shop);
                List<long> sale = OnServer(true, "num_iid").Select(i => i.NumIid).ToList(), stock = OnServer(false, "num_iid").Select(i => i.NumIid).ToList();
                var saleItems = Sg.F<List<Item>>(shop, "allSaleItems");
                var stockItems = Sg.F<List<Item>>(shop, "allInventoryItems");
                // The grid shows on-sale items by descending num_iid, and the inventory list uses
                // the same order.
                Assert.Equal(sale.OrderByDescending(i => i), Sg.Items(shop).Select(i => i.NumIid));
                Assert.Equal(stock.OrderByDescending(i => i), stockItems.Select(i => i.NumIid));
                // Every item of both lists is stored exactly once for the shop's nick.
                Assert.Equal(sale.Count + stock.Count, (long)Sg.Sql("select count(*) from TaoBaoItem where taobao_nick = '" + Nick + "'"));
                JToken top = Sg.Data("top_quavetro_shop.json");
                var known = top["items"].Where(j => sale.Contains((long)j["num_iid"]) || stock.Contains((long)j["num_iid"])).ToList();
                foreach (JToken j in known)
                {
                    long id = (long)j["num_iid"];
                    // An item without skus in the JSON must have no TaoBaoSkuInfo rows.
                    Assert.Equal((long)(j["skus"] ?? new JArray()).Count(), (long)Sg.Sql("select count(*) from TaoBaoSkuInfo where num_iid = " + id));
                    Item item = saleItems.Concat(stockItems).Single(i => i.NumIid == id);
                    // PostageName comes from the postage whose id matches the item's postage_id.
                    Assert.Equal((string)top["postages"].Single(p => (long)p["postage_id"] == (long)j["postage_id"])["name"], item.PostageName);
                    if ((string)j["approve_status"] == "instock")
                    {
                        string[] banners = ((string)j["banner"]).Split(',');
                        // Example: a JSON banner "sold_out,off_shelf" must become
                        // ",sold_out,,off_shelf,", following the Banners order and dropping values
                        // not in it.
                        Assert.Equal(string.Concat(Banners.Where(banners.Contains).Select(b => "," + b + ",")), item.Banner);
                    }
                }
                Sg.Focus(shop, "treeListOnLine", "T恤");
                // Category T恤 lists the on-sale items whose seller_cids contain ',3,'.
                Assert.Equal(known.Where(j => sale.Contains((long)j["num_iid"]) && ((string)j["seller_cids"]).Contains(",3,")).Select(j => (long)j["num_iid"]).OrderByDescending(i => i),
                    Sg.Items(shop).Select(i => i.NumIid));
                Sg.Focus(shop, "treeListOnLine", "全部卖完的宝贝");
                // The sold-out node takes items from either list whose banner mentions sold_out.
                Assert.Equal(known.Where(j => ((string)j["banner"] ?? "").Contains("sold_out")).Select(j => (long)j["num_iid"]).OrderByDescending(i => i),
                    Sg.Items(shop).Select(i => i.NumIid));
            }
        }

        [Fact]
        public void DownloadWithASessionTheShopRefusesStopsWithItsErrorAndKeepsTheStoredItems()
        {
            // Seeded before the failing download to show the item isn't removed.
            long id = Sg.Item("留" + Sg.Uid());
            using (var shop = Sg.Open())
            {
                // A made-up session that the shop rejects. The exception's message is the shop's
                // error text.
                FormBase.CurrentTaobaoUserInfo.UserInfo.Session = "6100" + Guid.NewGuid().ToString("N");
                Assert.Equal("Invalid session", Assert.ThrowsAny<Exception>(() => Sg.Download(shop)).Message);
            }
            Assert.Equal(1L, Sg.Sql("select count(*) from TaoBaoItem where num_iid = " + id));
        }

        [Fact]
        public void OnlineGridEditsOfTitleCostPostageAndCategoryAreSaved()
        {
            string u = Sg.Uid();
            long id = Sg.Item("线上" + u), other = Sg.Item("不动" + u);
            using (var shop = Sg.Open())
            {
                var view = Sg.F<GridView>(shop, "gridViewOnLine");
                view.SetRowCellValue(Sg.Row(shop, id), "Title", "改名" + u);
                view.SetRowCellValue(Sg.Row(shop, id), "MemberPrice", 66.5m);
                // With the seeded price 100.00, member price 66.5 gives a Profile of 100 - 66.5 =
                // 33.5.
                Assert.Equal(33.5m, view.GetRowCellValue(Sg.Row(shop, id), "Profile"));
                view.SetRowCellValue(Sg.Row(shop, id), "PostageName", "标准运费");
                // Clicking the category cell opens FormArea, where cids 5 and 6 are picked.
                Assert.Equal(new[] { "FormArea" }, Sg.Dialogs<FormArea>(() => Call(shop, "gridViewOnLine_RowCellClick", view, new RowCellClickEventArgs(Sg.Row(shop, id), Sg.F<DevExpress.XtraGrid.Columns.GridColumn>(shop, "tao_sellercidnames"))), f => Sg.PickCats(f, "5", "6")));
                Item item = Sg.Items(shop)[Sg.Row(shop, id)];
                // Edits mark the item green. The category names are compared after sorting.
                Assert.Equal("green|围巾,配饰", item.EditFlag + "|" + string.Join(",", item.SellerCidNames.Split(',').OrderBy(x => x)));
            }
            // The stored row holds the new title, member price 66.5, postage 5003 标准运费, cids
            // ',5,6,' and edit_flag green. The other item keeps a NULL edit_flag.
            Assert.Equal("改名" + u + "|66.5|5003|标准运费|,5,6,|green", Sg.Str("select title || '|' || member_price || '|' || postage_id || '|' || postage_names || '|' || seller_cids || '|' || edit_flag from TaoBaoItem where num_iid = " + id));
            Assert.Equal("不动" + u + "|", Sg.Str("select title || '|' || ifnull(edit_flag, '') from TaoBaoItem where num_iid = " + other));
        }

        /// <summary>
        /// Each row gives the sku count, the stored reminder setting, the reminder button to press
        /// (null if the reminder must not appear), the price stored afterwards, and the reminder
        /// setting afterwards.
        /// </summary>
        [Theory]
        [InlineData(2, "0", null, "123.45", "0")]
        [InlineData(2, "2", null, "100.00", "1")]
        [InlineData(2, "1", "btn_min_Click", "123.45", "0")]
        [InlineData(2, "", "btn_close_Click", "100.00", "1")]
        [InlineData(0, "1", null, "123.45", "1")]
        public void PriceEditFollowsThePriceReminderForItemsWithSkus(int skus, string remind, string answer, string saved, string remindAfter)
        {
            long id = Sg.Item("改价" + Sg.Uid(), skus: skus);
            IniHelper.SetEditPriceRemind(remind);
            // The close setting is cleared and must still be empty at the end, whichever button is
            // pressed.
            IniHelper.SetIsClose("");
            var titles = new List<string>();
            using (var shop = Sg.Open())
            {
                // Setting PriceDec to 123.45 may open the FormClosing reminder. In rows without an
                // answer, any such form is cancelled, and titles records whether it appeared.
                Sg.Dialogs<QuaveTro.Main.FormClosing>(() => Sg.F<GridView>(shop, "gridViewOnLine").SetRowCellValue(Sg.Row(shop, id), "PriceDec", 123.45m), f =>
                {
                    titles.Add(f.Text + "|" + Sg.F<SimpleButton>(f, "btn_min").Text + "|" + Sg.F<SimpleButton>(f, "btn_close").Text);
                    if (answer == null) f.DialogResult = DialogResult.Cancel; else Sg.Click(f, answer);
                });
                Item item = Sg.Items(shop)[Sg.Row(shop, id)];
                if (answer != null)
                {
                    Assert.Equal(decimal.Parse(saved), item.PriceDec);
                }
                // EditedField becomes "price" only when the new price was kept on an item with
                // skus.
                Assert.Equal(saved == "100.00" || skus == 0 ? null : "price", item.EditedField);
            }
            // The reminder appears only in the rows that give an answer, showing its caption and
            // its two button texts.
            Assert.Equal(answer == null ? new string[0] : new[] { "价格修改提示|保存|取消" }, titles);
            Assert.Equal(saved, Sg.Str("select price from TaoBaoItem where num_iid = " + id));
            Assert.Equal(remindAfter, IniHelper.GetEditPriceRemind());
            Assert.Equal("", IniHelper.GetIsClose());
        }

        [Theory]
        [InlineData("barShowCaseOnLine", "onsale", false, "has_showcase", "1")]
        [InlineData("barHideShowCaseOnLine", "onsale", true, "has_showcase", "0")]
        [InlineData("barListTimeOnLine", "instock", false, "approve_status", "onsale")]
        [InlineData("barDeListTimeOnLine", "onsale", false, "approve_status", "instock")]
        public void ShowcaseAndListingActionsChangeTheTickedItems(string item, string status, bool showcase, string column, string value)
        {
            string u = Sg.Uid();
            // The second item has the same status and showcase flag but is never ticked.
            long id = Sg.Item("橱窗" + u, status, showcase), other = Sg.Item("别动" + u, status, showcase);
            using (var shop = Sg.Open())
            {
                Sg.Focus(shop, "treeListOnLine", status == "onsale" ? "出售中的宝贝" : "线上仓库中的宝贝");
                Sg.Tick(shop, id);
                // All four bar items share barOnLineFunEvent, and the item passed decides the
                // action.
                Sg.Bar(shop, "barOnLineFunEvent", item);
                Assert.Equal("green", Sg.Items(shop)[Sg.Row(shop, id)].EditFlag);
                Assert.Null(Sg.Items(shop)[Sg.Row(shop, other)].EditFlag);
            }
            Func<long, string> stored = n => Sg.Str("select " + column + " || '|' || ifnull(edit_flag, '') from TaoBaoItem where num_iid = " + n);
            Assert.Equal(value + "|green", stored(id));
            // The unticked item keeps its original value and has no edit flag.
            Assert.Equal((column == "has_showcase" ? (showcase ? "1" : "0") : status) + "|", stored(other));
            if (column == "approve_status")
            {
                // Listing stamps list_time and delisting stamps delist_time, each with the current
                // time.
                Assert.InRange(DateTime.Parse(Sg.Str("select " + (value == "onsale" ? "list_time" : "delist_time") + " from TaoBaoItem where num_iid = " + id)), DateTime.Now.AddMinutes(-1), DateTime.Now);
            }
        }

        /// <summary>
        /// Items the delete test never picks. 520100000001 is the item the upload test edits.
        /// </summary>
        static readonly long[] Kept = { 520100000001, 520100000003, 520100000014 };

        [Fact]
        public void UploadSendsTheTickedItemsChangesToTheShop()
        {
            string u = Sg.Uid();
            IniHelper.SetEditPriceRemind("0");
            using (var shop = Sg.Open())
            {
                Sg.Download(shop);
                Item item = Sg.Items(shop).Single(i => i.NumIid == 520100000001);
                // A price from 100.01 to 199.99 that differs on each run.
                decimal price = 100 + new Random().Next(1, 9999) / 100m;
                // The text before the first '#' is kept and this run's id is appended, so repeated
                // runs don't make the title longer.
                string title = item.Title.Split('#')[0] + "#" + u;
                var view = Sg.F<GridView>(shop, "gridViewOnLine");
                view.SetRowCellValue(Sg.Row(shop, item.NumIid), "Title", title);
                view.SetRowCellValue(Sg.Row(shop, item.NumIid), "PriceDec", price);
                // The grid edits come first, and then only this item is ticked for upload.
                Sg.Tick(shop, item.NumIid);
                Sg.Upload(() => Sg.Bar(shop, "barUploadOnLine_ItemClick", "barUploadOnLine"));
                // A successful upload shows 成功 and clears the edit flag, both in the list and in
                // the database.
                Assert.Equal("成功|", item.UploadStatus + "|" + item.EditFlag);
                Assert.Equal("", Sg.Str("select edit_flag from TaoBaoItem where num_iid = " + item.NumIid));
                // Downloading again reads the item back from the shop, and its title, price and
                // every sku price must match.
                Sg.Download(shop);
                Item fresh = Sg.Items(shop).Single(i => i.NumIid == item.NumIid);
                Assert.Equal(title + "|" + price, fresh.Title + "|" + fresh.PriceDec);
                Assert.All(fresh.Skus, k => Assert.Equal(price, decimal.Parse(k.Price)));
            }
        }

        [Fact]
        public void DeleteRemovesTheTickedItemFromTheShopTheDatabaseAndTheList()
        {
            using (var shop = Sg.Open())
            {
                Sg.Download(shop);
                // The largest on-sale num_iid outside Kept, so the items other tests rely on stay
                // in the shop.
                long id = Sg.Items(shop).Select(i => i.NumIid).Where(n => !Kept.Contains(n)).Max();
                Sg.Tick(shop, id);
                // The delete runs through FormUpload, which is confirmed once it has processed the
                // item.
                Sg.Upload(() => Sg.Bar(shop, "bar_btn_del_ItemClick", "bar_btn_del"));
                Assert.DoesNotContain(Sg.F<List<Item>>(shop, "allSaleItems"), i => i.NumIid == id);
                Assert.DoesNotContain(Sg.Items(shop), i => i.NumIid == id);
                Assert.Equal(0L, Sg.Sql("select count(*) from TaoBaoItem where num_iid = " + id));
                // The item must be gone from the view's full list, the grid, the database and the
                // shop.
                Assert.DoesNotContain(id, OnServer(true, "num_iid").Select(i => i.NumIid));
            }
        }

        [Theory]
        [InlineData("找", 0, "a")]
        [InlineData("找", 1, "b")]
        [InlineData("", 0, null)]
        public void OnlineSearchLooksInTheChosenListAndIgnoresAnEmptyKeyword(string keyword, int category, string found)
        {
            string u = Sg.Uid();
            // a is on sale and b is in stock; c doesn't match the keyword.
            var ids = new Dictionary<string, long> { { "a", Sg.Item("找" + u + "甲") }, { "b", Sg.Item("找" + u + "乙", "instock") }, { "c", Sg.Item("别" + u) } };
            using (var shop = Sg.Open())
            {
                List<Item> before = Sg.Items(shop);
                for (int i = 0; i < 2; i++)
                {
                    Sg.Dialogs<FormSearchBox>(() => Sg.Bar(shop, "barSeachGoodsOnLine_ItemClick", "barSeachGoodsOnLine"), f =>
                    {
                        // An empty keyword is typed as a single space. Per the InlineData,
                        // category 0 finds the on-sale a and category 1 the in-stock b.
                        Sg.F<TextEdit>(f, "txt_keywords").Text = keyword == "" ? " " : keyword + u;
                        Sg.F<ComboBoxEdit>(f, "cmb_category").SelectedIndex = category;
                        Sg.Click(f, "btn_search_Click");
                    });
                }
                if (found == null)
                {
                    // For the blank keyword, the grid keeps the very same list object and no
                    // result node appears.
                    Assert.Same(before, Sg.Items(shop));
                }
                else
                {
                    Assert.Equal(new[] { ids[found] }, Sg.Items(shop).Select(i => i.NumIid));
                }
                // Two searches still leave at most one result node.
                Assert.Equal(found == null ? 0 : 1, Sg.F<TreeList>(shop, "treeListOnLine").Nodes.Count(n => "查询结果".Equals(n.GetValue(0))));
            }
        }

        [Fact]
        public void CostPriceUpdateTakesTheMallsPriceForItemsItKnowsAndSignsInAgainWhenTheSessionIsGone()
        {
            // Both items start with the seeded member_price 60.
            long known = Sg.Item("进货价"), unknown = Sg.Item("进货价");
            // Only the first item gets outer_id TX1001 and member price 1, so a change to 32.5 can
            // come only from the price looked up for TX1001.
            Sg.Sql("update TaoBaoItem set outer_id = 'TX1001', member_price = 1 where num_iid = " + known);
            using (var shop = Sg.Open())
            {
                Assert.Empty(Sg.Boxes(() => Sg.Bar(shop, "barUpdateCostOnLine_ItemClick", "barUpdateCostOnLine")));
                Assert.Equal(new[] { 32.5m, 60m }, new[] { known, unknown }.Select(n => Sg.Items(shop).Single(i => i.NumIid == n).MemberPrice));
                Assert.Equal(new[] { 32.5m, 60m }, new[] { known, unknown }.Select(n => Convert.ToDecimal(Sg.Sql("select member_price from TaoBaoItem where num_iid = " + n))));
                FormBase.CurrentUser.UserInfo.Session = "expired";
                // With the user's session set to "expired", the update shows the sign-in message
                // and then a Login form, logged by its type name, and the current user is cleared.
                Assert.Equal(new[] { "您的帐户在其他地方已登录，请重新登录", "Login" }, Sg.Boxes(() => Sg.Bar(shop, "barUpdateCostOnLine_ItemClick", "barUpdateCostOnLine")));
                Assert.Null(FormBase.CurrentUser);
            }
        }

        [Fact]
        public void StockCostPriceUpdateTakesTheMallsPriceForTheTickedGoods()
        {
            // Earlier TX1002 rows are removed so that the SQL read below finds only this test's
            // row.
            Sg.DropGoods(g => g.outer_id == "TX1002");
            string u = Sg.Uid();
            Sg.Package(u + ".zip", "TX1002|进货价" + u, u + "|进货价" + u + "b");
            using (var shop = Sg.Open())
            {
                Sg.Focus(shop, "treeListStock", u + ".zip");
                Sg.Tick(shop, "TX1002", u);
                // The stock cost update goes through the shared batch-edit handler and is told
                // apart by the bar item. It shows no box.
                Assert.Empty(Sg.Boxes(() => Sg.Bar(shop, "barBatchEdit_ItemClick", "barUpdateCostStock")));
                // TX1002 takes 30 from the lookup, and the other good keeps the seeded 60.
                Assert.Equal(new decimal?[] { 30m, 60m }, new[] { "TX1002", u }.Select(o => Sg.Goods(shop).Single(g => g.outer_id == o).member_price));
                Assert.Equal(new[] { 30m, 60m }, new[] { "TX1002", u }.Select(o => Convert.ToDecimal(Sg.Sql("select member_price from Good where outer_id = '" + o + "'"))));
            }
        }

        [Fact]
        public void ShopSettingsAreSavedAndShownAgain()
        {
            var rnd = new Random();
            // Each fee is random, from 0.01 to 99.99.
            decimal ems = rnd.Next(1, 9999) / 100m, express = rnd.Next(1, 9999) / 100m, post = rnd.Next(1, 9999) / 100m;
            string area = null;
            using (var shop = Sg.Open())
            {
                Sg.F<SpinEdit>(shop, "txtEMS").Value = ems;
                Sg.F<SpinEdit>(shop, "txtExpress").Value = express;
                Sg.F<SpinEdit>(shop, "txtPost").Value = post;
                Assert.Equal(new[] { "FormArea" }, Sg.Dialogs<FormArea>(() => Call(shop, "btnEditArea_Properties_ButtonPressed", shop, new ButtonPressedEventArgs(new EditorButton())), f =>
                {
                    var areas = Sg.F<ComboBoxEdit>(f, "cmb_area");
                    // A random area from the form's list. Its text is what the view's area box and
                    // the database must show.
                    areas.SelectedIndex = rnd.Next(areas.Properties.Items.Count);
                    area = areas.Text;
                    Sg.Click(f, "btn_ok_Click");
                }));
                Assert.Equal(area, Sg.F<ButtonEdit>(shop, "btnEditArea").Text);
                Sg.F<ComboBoxEdit>(shop, "cmbValidity").SelectedIndex = 1;
                Sg.F<ComboBoxEdit>(shop, "cmbNewOrOld").SelectedIndex = 1;
                Sg.F<ComboBoxEdit>(shop, "cmbSaleType").SelectedIndex = 0;
                // Saving shows exactly one confirmation box.
                Assert.Equal(new[] { "宝贝其它信息已更新成功" }, Sg.Boxes(() => Call(shop, "btnSaveSet_Click", shop, EventArgs.Empty)));
            }
            // Stored in ShopInfo for the shop's nick: the three fees, the area, validity 1,
            // new-or-old 1 and type 0.
            Assert.Equal(string.Join("|", ems, express, post, area, 1, 1, 0), Sg.Str("select ems_fee || '|' || express_fee || '|' || post_fee || '|' || location || '|' || valid_thru || '|' || is_xinpin || '|' || type from ShopInfo where taobao_nick = '" + Nick + "'"));
            // A second view built afterwards must load the saved settings.
            using (var shop = Sg.Open())
            {
                Assert.Equal(ems + "|" + area + "|1|1", Sg.F<SpinEdit>(shop, "txtEMS").Value + "|" + Sg.F<ButtonEdit>(shop, "btnEditArea").Text + "|" + Sg.F<ComboBoxEdit>(shop, "cmbValidity").SelectedIndex + "|" + Sg.F<ComboBoxEdit>(shop, "cmbNewOrOld").SelectedIndex);
            }
        }

        [Fact]
        public void InspectionFlagsTheItemsSearchCannotFindAndViewShowsThem()
        {
            using (var shop = Sg.Open())
            {
                Sg.Download(shop);
                Sg.F<SpinEdit>(shop, "unDetecthours").Value = 0;
                Call(shop, "btnInspection_Click", shop, EventArgs.Empty);
                // On-sale items marked searchable false in the JSON are the ones inspection must
                // flag unSearched; the check requires at least one.
                var hidden = Sg.Data("top_quavetro_shop.json")["items"].Where(j => (bool?)j["searchable"] == false).Select(j => (long)j["num_iid"])
                    .Intersect(Sg.F<List<Item>>(shop, "allSaleItems").Select(i => i.NumIid)).ToList();
                Assert.NotEmpty(hidden);
                Assert.Equal(hidden, Sg.F<List<Item>>(shop, "allSaleItems").Where(i => i.EditFlag == "unSearched").Select(i => i.NumIid));
                // The label ends with the number of flagged items.
                Assert.EndsWith(" 检测到" + hidden.Count + "个宝贝不能被正常搜索到", Sg.F<LabelControl>(shop, "lblContent").Text);
                Assert.Empty(Sg.Boxes(() => Call(shop, "btnView_Click", shop, EventArgs.Empty)));
                // View shows no box, switches to tab 2 and lists just the flagged items.
                Assert.Equal(2, Sg.F<DevExpress.XtraTab.XtraTabControl>(shop, "xtraTabShopGoods").SelectedTabPageIndex);
                Assert.Equal(hidden, Sg.Items(shop).Select(i => i.NumIid));

                // Without the shop's time the local clock sets the cutoff; with every search failing, no item is found.
                System.Net.WebRequest.RegisterPrefix(UrlAddress.TaoBaoTopApiUrl, new ServerDown());
                ServerDown.On = true;
                try
                {
                    Call(shop, "btnInspection_Click", shop, EventArgs.Empty);
                }
                finally
                {
                    // Reset in finally, so later requests in the run reach the server again even
                    // if inspection throws.
                    ServerDown.On = false;
                }
                int sale = Sg.F<List<Item>>(shop, "allSaleItems").Count;
                // Every on-sale item is flagged, and the label counts them all.
                Assert.Equal(sale, Sg.F<List<Item>>(shop, "allSaleItems").Count(i => i.EditFlag == "unSearched"));
                Assert.EndsWith(" 检测到" + sale + "个宝贝不能被正常搜索到", Sg.F<LabelControl>(shop, "lblContent").Text);
            }
        }
    }
}

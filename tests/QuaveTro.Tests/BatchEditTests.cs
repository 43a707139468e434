/*
 * Drives FormBatchEdit the way a user does and checks what it writes. The two end-to-end theories
 * open the shop window, tick two of three rows, choose one batch-edit menu item, fill that
 * option's tab with Fill and press OK. They then read the stored columns to show that both ticked
 * rows changed and the third did not. The other theories build the form straight over in-memory
 * Good objects through RunOnGoods and pin down the title, price and list-time rules. They check
 * both the edited Good fields and the proxy rows the form keeps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuaveTro.DAL;
using QuaveTro.Main;
using Xunit;
using static QuaveTro.Tests.TestSupport;

namespace QuaveTro.Tests
{
    public class BatchEditTests
    {
        /// <summary>
        /// Fixed date given to the time tab; the expected list_time text "2030-01-02 08:30:00" is
        /// this value in yyyy-MM-dd HH:mm:ss form.
        /// </summary>
        static readonly DateTime Day = new DateTime(2030, 1, 2, 8, 30, 0);

        /// <summary>Sets the tab of one option the way the user does.</summary>
        static void Fill(FormBatchEdit f, string option)
        {
            // Each case's input lines up with the InlineData expectations: prefix "新" gives
            // "新批"+u, spin 88 gives price 88, category "6" is stored as ",6,", postage index 2 is
            // expected as id 5003, and freight index 1 as "seller". An option not listed sets
            // nothing.
            switch (option)
            {
                case "title":
                    Sg.F<CheckEdit>(f, "prefixCheck").Checked = true;
                    Sg.F<TextEdit>(f, "txtPrefix").Text = "新";
                    break;
                case "price":
                    Sg.F<SpinEdit>(f, "spinNewPrice").Value = 88;
                    break;
                case "category":
                    Sg.Dialogs<FormArea>(() => Sg.Click(f, "btnShopCat_Click"), a => Sg.PickCats(a, "6"));
                    break;
                case "postage":
                    Sg.F<ComboBoxEdit>(f, "cmbPostage").SelectedIndex = 2;
                    break;
                case "time":
                    Sg.F<ComboBoxEdit>(f, "cmbStartTime").SelectedIndex = 2;
                    Sg.F<DateEdit>(f, "dateEditNew").DateTime = Day;
                    break;
                case "freight":
                    Sg.F<ComboBoxEdit>(f, "cmbFreightPayer").SelectedIndex = 1;
                    break;
            }
        }

        /// <summary>
        /// Both end-to-end theories expect the returned list to be exactly { "FormBatchEdit" }, so
        /// the open action must lead to that one dialog.
        /// </summary>
        static List<string> Edit(Action open, string option)
        {
            return Sg.Dialogs<FormBatchEdit>(open, f =>
            {
                Fill(f, option);
                Sg.Click(f, "btnOk_Click");
            });
        }

        /// <summary>
        /// column may be an SQL expression joining two columns with '|', so a pair such as postage
        /// id and name is compared as one string, e.g. "5003|标准运费".
        /// </summary>
        [Theory]
        [InlineData("barEditGoodNameStock", "title", "title", "新")]
        [InlineData("barEditPriceStock", "price", "price", "88")]
        [InlineData("barEditCatStock", "category", "seller_cids", ",6,")]
        [InlineData("barEditPostStock", "postage", "postage_id || '|' || postage_name", "5003|标准运费")]
        [InlineData("barEditInOutStock", "time", "list_time", "2030-01-02 08:30:00")]
        [InlineData("barEditFreightStock", "freight", "freight_payer", "seller")]
        public void StockBatchEditChangesTheTickedGoods(string item, string option, string column, string value)
        {
            // A fresh u per run keeps outer ids and titles apart from rows left by earlier runs.
            string u = Sg.Uid();
            // Three goods in one package, with outer ids u+"a", u+"b", u+"c" and titles "批"+u,
            // "批"+u+"b", "批"+u+"c"; only a and b are ticked below.
            Sg.Package(u + ".zip", u + "a|批" + u, u + "b|批" + u + "b", u + "c|批" + u + "c");
            Func<string, string> stored = id => Sg.Str("select " + column + " from Good where outer_id = '" + u + id + "'");
            // Read before the edit, so the last assert only proves that row c did not change,
            // whatever it held.
            string untouched = stored("c");
            using (var shop = Sg.Open())
            {
                Sg.Focus(shop, "treeListStock", u + ".zip");
                Sg.Tick(shop, u + "a", u + "b");
                Assert.Equal(new[] { "FormBatchEdit" }, Edit(() => Sg.Bar(shop, "barBatchEdit_ItemClick", item), option));
            }
            // For the title option the prefix "新" is put in front of the old title; every other
            // option stores the tab's value as is.
            Assert.Equal(option == "title" ? "新批" + u : value, stored("a"));
            Assert.Equal(option == "title" ? "新批" + u + "b" : value, stored("b"));
            Assert.Equal(untouched, stored("c"));
        }

        /// <summary>
        /// Online rows differ from stock rows: the category also stores the names (",6,|围巾"), and
        /// the time option also sets approve_status to "instock".
        /// </summary>
        [Theory]
        [InlineData("barGoodsNameOnLine", "title", "title", "新")]
        [InlineData("barPriceOnLine", "price", "price", "88")]
        [InlineData("barShopCatOnLine", "category", "seller_cids || '|' || seller_cid_names", ",6,|围巾")]
        [InlineData("barPostFeeTempOnLine", "postage", "postage_id", "5003")]
        [InlineData("barEditInOutOnLine", "time", "list_time || '|' || approve_status", "2030-01-02 08:30:00|instock")]
        [InlineData("barFreightOnLine", "freight", "freight_payer", "seller")]
        public void OnlineBatchEditChangesAndMarksTheTickedItems(string item, string option, string column, string value)
        {
            string u = Sg.Uid();
            long a = Sg.Item("批" + u), b = Sg.Item("批" + u + "b"), c = Sg.Item("批" + u + "c");
            // edit_flag is appended and ifnull turns a missing flag into "", so an edited row
            // reads e.g. "88|green".
            Func<long, string> stored = id => Sg.Str("select " + column + " || '|' || ifnull(edit_flag, '') from TaoBaoItem where num_iid = " + id);
            string untouched = stored(c);
            using (var shop = Sg.Open())
            {
                Sg.Tick(shop, a, b);
                Assert.Equal(new[] { "FormBatchEdit" }, Edit(() => Sg.Bar(shop, "barBatchEdit_ItemClick", item), option));
                // The in-memory rows of the grid carry the same flag: green for the two ticked
                // items and null for the untouched one.
                Assert.Equal(new[] { "green", "green", null }, new[] { a, b, c }.Select(id => Sg.Items(shop)[Sg.Row(shop, id)].EditFlag));
                // The grid title changes only for the title option; for every other option it
                // keeps "批"+u.
                Assert.Equal(option == "title" ? "新批" + u : "批" + u, Sg.Items(shop)[Sg.Row(shop, a)].Title);
            }
            Assert.Equal((option == "title" ? "新批" + u : value) + "|green", stored(a));
            Assert.Equal((option == "title" ? "新批" + u + "b" : value) + "|green", stored(b));
            Assert.Equal(untouched, stored(c));
        }

        /// <summary>
        /// Runs the dialog modally over the given goods, fills it and presses OK. It then requires
        /// DialogResult.OK and returns the form's private proxyList, whose rows hold each change in
        /// ModifyValue.
        /// </summary>
        static List<BatchEditProxy> RunOnGoods(BatchEditOption option, Action<FormBatchEdit> fill, params Good[] goods)
        {
            var form = new FormBatchEdit(goods.ToList(), option);
            Assert.Equal(new[] { "FormBatchEdit" }, Sg.Dialogs<FormBatchEdit>(() => form.ShowDialog(), f =>
            {
                fill(f);
                Sg.Click(f, "btnOk_Click");
            }));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            return Sg.F<List<BatchEditProxy>>(form, "proxyList");
        }

        /// <summary>
        /// The expected titles show the rules. A prefix or suffix is trimmed before it is added ("
        /// [新] " gives "[新]衬衫"). Search and replace hits every match and does not trim the search
        /// text (" " removes all spaces). An overwrite is trimmed, and an all-blank overwrite
        /// leaves the title unchanged.
        /// </summary>
        [Theory]
        [InlineData("add", " [新] ", "", "衬衫", "[新]衬衫")]
        [InlineData("add", "", " 包邮 ", "衬衫", "衬衫包邮")]
        [InlineData("add", "A", "B", "衬衫", "A衬衫B")]
        [InlineData("replace", "衬", "T", "衬衫衬", "T衫T")]
        [InlineData("replace", " ", "", "纯 棉 衫", "纯棉衫")]
        [InlineData("all", " 新品 ", "", "衬衫", "新品")]
        [InlineData("all", "   ", "", "衬衫", "衬衫")]
        public void TitleIsPrefixedSuffixedReplacedOrOverwritten(string mode, string first, string second, string title, string expected)
        {
            var good = new Good { title = title };
            var rows = RunOnGoods(BatchEditOption.stock_name, f =>
            {
                if (mode == "add")
                {
                    // A check box is ticked only when its text is not empty, so the three "add"
                    // rows cover prefix alone, suffix alone and both.
                    Sg.F<CheckEdit>(f, "prefixCheck").Checked = first != "";
                    Sg.F<CheckEdit>(f, "suffixCheck").Checked = second != "";
                    Sg.F<TextEdit>(f, "txtPrefix").Text = first;
                    Sg.F<TextEdit>(f, "txtSuffix").Text = second;
                }
                else if (mode == "replace")
                {
                    Sg.F<RadioButton>(f, "radioSearchAndReplace").Checked = true;
                    Sg.F<TextEdit>(f, "txtSearch").Text = first;
                    Sg.F<TextEdit>(f, "txtReplace").Text = second;
                }
                else
                {
                    Sg.F<RadioButton>(f, "radioAllReplace").Checked = true;
                    Sg.F<TextEdit>(f, "txtAllReplace").Text = first;
                }
            }, good);
            // The Good passed in is changed in place, and its single proxy row reports the same
            // new title.
            Assert.Equal(expected, good.title);
            Assert.Equal(expected, rows.Single().ModifyValue);
        }

        /// <summary>
        /// The base is price 100 and member_price 60, and the combo index picks the operation. For
        /// Price: 0 adds (100+10=110), 1 subtracts (100-10=90), 2 multiplies (100*0.9=90) and 3
        /// divides (100/4=25). Dividing by 0 leaves the base, 100. The same operations on
        /// MemberPrice start from 60: 80, 40, 90, and 60 for divide by 0.
        /// </summary>
        [Theory]
        [InlineData("NewPrice", 0, "88", "88")]
        [InlineData("Price", 0, "10", "110")]
        [InlineData("Price", 1, "10", "90")]
        [InlineData("Price", 2, "0.9", "90")]
        [InlineData("Price", 3, "4", "25")]
        [InlineData("Price", 3, "0", "100")]
        [InlineData("MemberPrice", 0, "20", "80")]
        [InlineData("MemberPrice", 1, "20", "40")]
        [InlineData("MemberPrice", 2, "1.5", "90")]
        [InlineData("MemberPrice", 3, "0", "60")]
        public void PriceIsSetOrComputedFromPriceOrCost(string radio, int op, string amount, string expected)
        {
            var good = new Good { title = "t", price = 100, member_price = 60 };
            RunOnGoods(BatchEditOption.stock_price, f =>
            {
                // Control names are built from radio, e.g. "radioPrice", "cmbPrice", "spinPrice";
                // the NewPrice tab has no operation combo.
                Sg.F<RadioButton>(f, "radio" + radio).Checked = true;
                if (radio != "NewPrice")
                {
                    Sg.F<ComboBoxEdit>(f, "cmb" + radio).SelectedIndex = op;
                }
                Sg.F<SpinEdit>(f, "spin" + radio).Value = decimal.Parse(amount, CultureInfo.InvariantCulture);
            }, good);
            Assert.Equal(decimal.Parse(expected), good.price.Value);
        }

        /// <summary>
        /// The goods start with list times "", 06-02 11:00 and 06-03 12:00. Start indexes 0 and 1
        /// clear all three. Index 2 with a date sets all three to Day. "every" staggers from 09:00
        /// by amount in minutes (unit 0), hours (1) or days (2): 8 hours gives 09:00, 17:00, then
        /// 01:00 next day. "formula" shifts each existing time by days, adding for cmbCalc 0 and
        /// subtracting for 1, and leaves an empty time empty.
        /// </summary>
        [Theory]
        [InlineData(0, "", 0, 0, "||")]
        [InlineData(1, "", 0, 0, "||")]
        [InlineData(2, "date", 0, 0, "2030-01-02 08:30:00|2030-01-02 08:30:00|2030-01-02 08:30:00")]
        [InlineData(2, "every", 30, 0, "2030-01-02 09:00:00|2030-01-02 09:30:00|2030-01-02 10:00:00")]
        [InlineData(2, "every", 2, 1, "2030-01-02 09:00:00|2030-01-02 11:00:00|2030-01-02 13:00:00")]
        [InlineData(2, "every", 8, 1, "2030-01-02 09:00:00|2030-01-02 17:00:00|2030-01-03 01:00:00")]
        [InlineData(2, "every", 2, 2, "2030-01-02 09:00:00|2030-01-04 09:00:00|2030-01-06 09:00:00")]
        [InlineData(2, "formula", 3, 0, "|2025-06-05 11:00:00|2025-06-06 12:00:00")]
        [InlineData(2, "formula", 1, 1, "|2025-06-01 11:00:00|2025-06-02 12:00:00")]
        public void ListTimeIsClearedSetStaggeredOrShifted(int start, string mode, int amount, int unit, string expected)
        {
            // The first good was set to go on sale at once, so it has no list time.
            Good[] goods = { new Good { list_time = "" }, new Good { list_time = "2025-06-02 11:00:00" }, new Good { list_time = "2025-06-03 12:00:00" } };
            var rows = RunOnGoods(BatchEditOption.stock_inorout, f =>
            {
                Sg.F<ComboBoxEdit>(f, "cmbStartTime").SelectedIndex = start;
                Sg.F<DateEdit>(f, "dateEditNew").DateTime = Day;
                if (mode == "every")
                {
                    Sg.F<CheckEdit>(f, "checkTime").Checked = true;
                    // With checkTime the start is 09:00 on Day's date, not Day's own 08:30, which
                    // is why the staggered rows begin at 09:00.
                    Sg.F<TimeEdit>(f, "timeEditNew").Time = Day.Date.AddHours(9);
                    Sg.F<CheckEdit>(f, "checkEvery").Checked = true;
                    Sg.F<SpinEdit>(f, "spinEditEvery").Value = amount;
                    Sg.F<ComboBoxEdit>(f, "cmbEvery").SelectedIndex = unit;
                }
                else if (mode == "formula")
                {
                    Sg.F<RadioButton>(f, "radioFormula").Checked = true;
                    Sg.F<ComboBoxEdit>(f, "cmbCalc").SelectedIndex = unit;
                    Sg.F<SpinEdit>(f, "spinEditCalc").Value = amount;
                }
            }, goods);
            Assert.Equal(expected, string.Join("|", goods.Select(g => g.list_time)));
            Assert.Equal(expected, string.Join("|", rows.Select(r => r.ModifyValue)));
        }
    }
}

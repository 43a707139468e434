/*
 * Drives the stock and online-goods tabs of the shop goods control. The selected tree node decides
 * which stock goods the grid shows, and batch edits act on the rows whose check column is ticked.
 * Grid header clicks select or clear every row, and two shared counters tell the header painter
 * whether to draw its checkbox ticked. The same file runs a search check on online items through
 * the TOP client and loads and saves the shop's default item settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using QuaveTro.ApiClient.ShopExApi.Domain;
using QuaveTro.ApiClient.ShopExApi.Request;
using QuaveTro.Common;
using QuaveTro.DAL;
using TS = Top.Api;

namespace QuaveTro.Main
{
    public partial class FromShopGoods : XtraUserControl
    {
        /// <summary>
        /// Picks the stock grid's rows from the label of the selected tree node and then applies
        /// the node's package filter.
        /// </summary>
        void BindGridDataStock()
        {
            string txtValue = selectedNodeStock.GetValue(0).ToString();
            switch (txtValue)
            {
                case "未上传至店铺的宝贝":
                    this.gridControlStock.DataSource = goodsInfoListStock.Where(model => model.delete_flag != 1).ToList();
                    break;
                // The grouping covers the whole list, deleted goods included. Every good whose
                // title occurs more than once is shown; for titles A, A, B the grid gets both A
                // rows and no B.
                case "名称重复的宝贝":
                    List<Good> titleGroup = new List<Good>();
                    var titleNames = goodsInfoListStock.GroupBy(b => b.title).Where(group => group.Count() > 1);
                    foreach (var item in titleNames.ToList())
                    {
                        foreach (var i in item.ToList())
                        {
                            titleGroup.Add(i);
                        }
                    }
                    gridControlStock.DataSource = titleGroup;

                    break;
                case "回收站":
                    this.gridControlStock.DataSource = goodsInfoListStock.Where(model => model.delete_flag == 1).ToList();
                    break;
                case "查询结果":
                    // A search shows the not-uploaded goods or the recycle bin, depending on the
                    // category saved with the search, narrowed to titles containing the keyword.
                    // Contains is case-sensitive.
                    if (searchKeyCategoryStock == "未上传至店铺的宝贝")
                        this.gridControlStock.DataSource = goodsInfoListStock.Where(model => model.delete_flag != 1 && model.title.Contains(searchKeyWordsStock)).ToList();
                    else
                        this.gridControlStock.DataSource = goodsInfoListStock.Where(model => model.delete_flag == 1 && model.title.Contains(searchKeyWordsStock)).ToList();
                    break;
                default:
                    break;
            }

            // A node with a Tag holds a package id, and its filter replaces whatever the switch
            // chose, with no check on delete_flag.
            if (selectedNodeStock.Tag != null)
            {
                int package_id = int.Parse(selectedNodeStock.Tag.ToString());
                this.gridControlStock.DataSource = goodsInfoListStock.Where(model => model.package_id == package_id).ToList();
            }
            selectedNodeStock.ExpandAll();
        }

        /// <summary>
        /// Walks only the rows the view currently holds (DataRowCount) and keeps those whose first
        /// column cell converts to true.
        /// </summary>
        private List<Good> SelectedGoods()
        {
            List<Good> selectedGoods = new List<Good>();
            for (int row = 0; row < gridViewStock.DataRowCount; row++)
            {
                var good = (gridViewStock.GetRow(row) as Good);
                bool selected = Convert.ToBoolean(gridViewStock.GetRowCellValue(row, gridViewStock.Columns[0]));
                if (selected)
                {
                    selectedGoods.Add(good);
                }
            }
            return selectedGoods;
        }

        /// <summary>
        /// Opens the batch editor matching the option for the ticked goods and rebinds the grid
        /// only when the dialog returns OK. The member price option skips the dialog.
        /// </summary>
        private void BatchEditStock(string editOption)
        {
            var goodsInfoList = SelectedGoods();
            FormBatchEdit formBatchEdit = null;
            switch (editOption)
            {
                case "stock_name":
                    formBatchEdit = new FormBatchEdit(goodsInfoList, BatchEditOption.stock_name);
                    break;
                case "stock_price":
                    formBatchEdit = new FormBatchEdit(goodsInfoList, BatchEditOption.stock_price);
                    break;
                case "stock_shopcat":
                    formBatchEdit = new FormBatchEdit(goodsInfoList, BatchEditOption.stock_shopcat);
                    break;
                case "stock_Postage":
                    formBatchEdit = new FormBatchEdit(goodsInfoList, BatchEditOption.stock_Postage);
                    break;
                case "stock_inorout":
                    formBatchEdit = new FormBatchEdit(goodsInfoList, BatchEditOption.stock_inorout);
                    break;
                case "stock_freight":
                        // The option name and the enum value differ here: stock_freight maps to
                        // stock_freightid.
                        formBatchEdit = new FormBatchEdit(goodsInfoList, BatchEditOption.stock_freightid);
                    break;
                case "stock_memberprice":
                    // Member prices are requested with outer_id as both BN and GoodIds. Each
                    // returned price is copied onto every selected good with that outer_id, so
                    // goods sharing an outer_id get the same price.
                    foreach (MemberPriceBN memberPrice in GetMemberPrices(goodsInfoList.Select(g => new MemberPriceInfoBNGoodIds { BN = g.outer_id, GoodIds = g.outer_id }).ToList()))
                    {
                        goodsInfoList.Where(g => g.outer_id == memberPrice.BN).ToList().ForEach(g => g.member_price = memberPrice.MemberPrice);
                    }
                    // The new prices are saved before the rebind, and the method returns early
                    // because no dialog was opened.
                    DBProvider.Instance.SaveChanges();
                    BindGridDataStock();
                    return;
                default:
                    break;
            }
            if (formBatchEdit.ShowDialog() == DialogResult.OK)
                BindGridDataStock();
            formBatchEdit.Dispose();
        }

        /// <summary>
        /// Passes the current area text to the picker so it can start from it. The text changes
        /// only when the picker returns OK.
        /// </summary>
        private void btnEditArea_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            FormArea formArea = new FormArea("area", this.btnEditArea.Text);
            if (formArea.ShowDialog() == DialogResult.OK)
            {
                this.btnEditArea.Text = formArea.selectArea;
            }
            formArea.Dispose();
        }

        /// <summary>
        /// Replaces the first column's header with a checkbox for both grids, which share this
        /// handler and are told apart by their Tag. The box is ticked only when the counter equals
        /// a non-zero row count, so an empty grid never shows a ticked header.
        /// </summary>
        private void gridViewStock_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            GridView gv = sender as GridView;
            switch (gv.Tag.ToString())
            {
                case "stock":
                    if (ReferenceEquals(e.Column, gv.Columns[0]))
                    {
                        if (selectedCountStock == gv.DataRowCount && gv.DataRowCount > 0)
                            DrawCheckBox(e, CheckEditStock, true);
                        else
                            DrawCheckBox(e, CheckEditStock, false);
                    }
                    break;
                case "onLine":
                    if (ReferenceEquals(e.Column, gv.Columns[0]))
                    {
                        if (selectedCountOnLine == gv.DataRowCount && gv.DataRowCount > 0)
                            DrawCheckBox(e, tao_chk_flag, true);
                        else
                            DrawCheckBox(e, tao_chk_flag, false);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// PostEditor commits the in-place checkbox value to the bound Good before the refresh, so
        /// the row's flag matches the click at once.
        /// </summary>
        private void CheckEditStock_EditValueChanged(object sender, EventArgs e)
        {
            gridViewStock.PostEditor();
            gridViewStock.RefreshData();
        }

        private void tao_chk_flag_EditValueChanged(object sender, EventArgs e)
        {
            gridViewOnLine.PostEditor();
            gridViewOnLine.RefreshData();
        }

        /// <summary>
        /// Clears the header's inner elements, draws the bare header background, then paints a
        /// check edit into a copy of the bounds. The copy is moved 20 pixels left and to y = 3.
        /// Setting Handled stops the grid's default header drawing over it.
        /// </summary>
        private void DrawCheckBox(ColumnHeaderCustomDrawEventArgs e, DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit itemCheckEdit, bool checkedState)
        {
            e.Info.InnerElements.Clear();
            e.Painter.DrawObject(e.Info);
            Rectangle r = e.Bounds;
            int x = r.X - 20;
            r.Location = new Point(x, 3);
            DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo info = (DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo)itemCheckEdit.CreateViewInfo();
            DevExpress.XtraEditors.Drawing.CheckEditPainter painter = (DevExpress.XtraEditors.Drawing.CheckEditPainter)itemCheckEdit.CreatePainter();
            info.EditValue = checkedState;
            info.Bounds = r;
            info.CalcViewInfo(e.Graphics);
            DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs args = new DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(info, new DevExpress.Utils.Drawing.GraphicsCache(e.Graphics), r);
            painter.Draw(args);
            // The GraphicsCache wraps the event's Graphics only for this draw and is released
            // right after.
            args.Cache.Dispose();
            e.Handled = true;
        }

        /// <summary>
        /// Recounts the flagged rows in the bound list and returns the state the header click
        /// should apply. With 5 rows and all 5 flagged it returns false, which clears them; with 3
        /// of 5 flagged it returns true, which selects all.
        /// </summary>
        private bool CheckedColCount(GridView gridView)
        {
            // Both counters are reset first, so after the call only the counter of this grid's
            // kind holds a value.
            selectedCountStock = 0;
            selectedCountOnLine = 0;
            int count = 0;
            switch (gridView.Tag.ToString())
            {
                case "stock":
                    // The cast assumes the stock grid is bound to a List<Good> and the online grid
                    // to a List of TOP Items.
                    List<Good> goodList = gridView.DataSource as List<Good>;
                    selectedCountStock = goodList.Where(g => g.SelectFlag == true).Count();
                    count = selectedCountStock;
                    break;
                case "onLine":
                    List<TS.Domain.Item> onlineItems = gridView.DataSource as List<TS.Domain.Item>;
                    selectedCountOnLine = onlineItems.Where(i => i.CheckFlag == true).Count();
                    count = selectedCountOnLine;
                    break;
                default:

                    break;
            }

            if (count == gridView.DataRowCount)//目前已选条数=数据总行数
                return false;
            else
                return true;
        }

        private void gridItems_Click(object sender, EventArgs e)
        {
            GridControl gc = sender as GridControl;
            AllCheckedState(gc, null);
        }

        /// <summary>
        /// Works only when the hit lands on the first column's header or cells. The hit is
        /// recomputed from the current mouse position, so the info argument passed in has no
        /// effect.
        /// </summary>
        void AllCheckedState(GridControl gc, DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info)
        {
            selectedCountStock = 0;
            selectedCountOnLine = 0;
            GridView gridView = gc.MainView as GridView;
            info = gridView.CalcHitInfo(gc.PointToClient(Control.MousePosition));
            if (ReferenceEquals(info.Column, gridView.Columns[0]))
            {
                // Every visible row gets the same state. After selecting all, the counter equals
                // DataRowCount, so the header paints ticked on the next refresh.
                bool checkedState = CheckedColCount(gridView);
                for (int i = 0; i < gridView.DataRowCount; i++)
                {
                    switch (gridView.Tag.ToString())
                    {
                        case "stock":
                            var gdInfo = gridView.GetRow(i) as Good;
                            // The counter is the number of rows selected so far and stays 0 while
                            // clearing, which keeps it in step with the header drawing.
                            if (checkedState)
                                selectedCountStock = i + 1;
                            else
                                selectedCountStock = 0;
                            gdInfo.SelectFlag = checkedState;
                            break;
                        case "onLine":
                            var onlineItem = gridView.GetRow(i) as TS.Domain.Item;
                            if (checkedState)
                                selectedCountOnLine = i + 1;
                            else
                                selectedCountOnLine = 0;
                            onlineItem.CheckFlag = checkedState;
                            break;
                        default:
                            break;
                    }
                }
                // The stock flags live on Good entities, so they are saved. The online rows are
                // TOP items and are only changed in memory.
                DBProvider.Instance.SaveChanges();
            }
            gridView.RefreshData();
        }

        /// <summary>
        /// Checks whether items listed before a cutoff can be found by search. The cutoff is the
        /// TOP server time minus the hours in the spinner: server time 10:00 with 2 hours checks
        /// items listed before 08:00.
        /// </summary>
        private void btnInspection_Click(object sender, EventArgs e)
        {
            TS.ITopClient client = new TS.DefaultTopClient(UrlAddress.TaoBaoTopApiUrl, FormBase.CurrentTaobaoUserInfo.AppKey.ApiKey, FormBase.CurrentTaobaoUserInfo.AppKey.ApiSecrt);
            TS.Request.TimeGetRequest timeReq = new Top.Api.Request.TimeGetRequest();
            TS.Response.TimeGetResponse timegetRsp = client.Execute(timeReq);

            var time = timegetRsp.Time;
            DateTime serverTime;
            // Without a server time that parses, the local clock is used.
            if (!DateTime.TryParse(time, out serverTime))
                serverTime = DateTime.Now;
            int hours = (int)unDetecthours.Value;

            DateTime detectTime = serverTime.AddHours(-1 * hours);
            TS.Request.ItemsSearchRequest req = new Top.Api.Request.ItemsSearchRequest();
            TS.Response.ItemsSearchResponse rsp = new Top.Api.Response.ItemsSearchResponse();
            req.Fields = "num_iid,title,nick,pic_url,cid,price,type,delist_time,post_fee,score,volume";
            string session = FormBase.CurrentTaobaoUserInfo.UserInfo.Session;

            // ListTime is parsed for each item. The query is deferred, so it runs again each time
            // it is enumerated, once in the loop and again in the count below.
            var unDetectItems = allSaleItems.Where(t => DateTime.Parse(t.ListTime) < detectTime);
            int count = 0;


            // One request object is reused and its query fields are reset for each item. An item
            // is marked "unSearched" first and cleared only when a search result has the same
            // NumIid.
            foreach (var item in unDetectItems.ToList())
            {

                req.Q = item.Title;
                req.Nicks = FormBase.CurrentTaobaoUserInfo.UserInfo.UserNick;
                req.Cid = item.Cid;
                item.EditFlag = "unSearched";
                rsp = client.Execute(req, session);
                if (rsp.TotalResults > 0)
                {
                    foreach (var searchItem in rsp.ItemSearch.Items)
                    {
                        if (item.NumIid == searchItem.NumIid)
                        {
                            count++;
                            item.EditFlag = string.Empty;
                            break;
                        }
                    }
                }
            }

            lbl4.Visible = true;
            lblContent.Visible = true;
            btnView.Visible = true;
            // Items not found equal items checked minus items matched. Zero gives the all-found
            // message.
            int recordCount = unDetectItems.Count() - count;
            // An empty lastDetectDateTime means no check has run yet, so the result node is added
            // only by the first check.
            if (lastDetectDateTime.Length == 0)
            {
                //检测成功标识树节点
                this.treeListOnLine.AppendNode(new object[] { "宝贝检测结果" }, -1);
            }
            // The shown time comes from the local clock, not the server time used for the cutoff.
            lastDetectDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.lblContent.Text =
                string.Format("{0} 检测到{1}", lastDetectDateTime, (recordCount == 0 ? "所有宝贝能正常被搜索到" : recordCount + "个宝贝不能被正常搜索到"));
        }

        /// <summary>
        /// Selects the detection result node by its label and switches to the third tab page.
        /// Before any check has run it shows a message instead.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            if (lastDetectDateTime.Length > 0)
            {
                var nodeCollection = treeListOnLine.Nodes;
                for (int i = 0; i < nodeCollection.Count; i++)
                {
                    if (treeListOnLine.Nodes[i].GetValue(0).Equals("宝贝检测结果"))
                    {
                        treeListOnLine.Nodes[i].Selected = true;
                        break;
                    }
                }
                this.xtraTabShopGoods.SelectedTabPageIndex = 2;
            }
            else
            {
                FormBase.ShowMessageBox("请先进行宝贝检测:)");
            }
        }

        /// <summary>
        /// Loads the saved defaults for the current seller nick into the settings controls.
        /// Nullable fields are applied only when present, and the sale type, stored as text, only
        /// when it parses as an integer.
        /// </summary>
        private void SetGoodOtherInfo()
        {
            ShopInfoProvider shopInfoPvd = new ShopInfoProvider();
            var shopInfo = shopInfoPvd.GetShopInfo(FormBase.CurrentTaobaoUserInfo.UserInfo.UserNick);
            if (shopInfo != null)
            {
                if (shopInfo.ems_fee != null)
                    txtEMS.Value = shopInfo.ems_fee.Value;
                if (shopInfo.express_fee != null)
                    txtExpress.Value = shopInfo.express_fee.Value;
                if (shopInfo.post_fee != null)
                    txtPost.Value = shopInfo.post_fee.Value;
                if (shopInfo.is_xinpin != null)
                    cmbNewOrOld.SelectedIndex = shopInfo.is_xinpin.Value;
                int type = 0;
                if (int.TryParse(shopInfo.type, out type))
                    cmbSaleType.SelectedIndex = type;
                if (shopInfo.valid_thru != null)
                    cmbValidity.SelectedIndex = shopInfo.valid_thru.Value;
                this.btnEditArea.Text = shopInfo.location;
            }
        }

        /// <summary>
        /// Writes every settings control into a new ShopInfo keyed by the seller nick. The sale
        /// type is saved as the index's text so SetGoodOtherInfo can parse it back.
        /// </summary>
        private void btnSaveSet_Click(object sender, EventArgs e)
        {
            ShopInfo shopInfo = new ShopInfo();
            shopInfo.ems_fee = this.txtEMS.Value;
            shopInfo.express_fee = this.txtExpress.Value;
            shopInfo.post_fee = this.txtPost.Value;
            shopInfo.is_xinpin = this.cmbNewOrOld.SelectedIndex;
            shopInfo.type = this.cmbSaleType.SelectedIndex.ToString();
            shopInfo.valid_thru = this.cmbValidity.SelectedIndex;
            shopInfo.location = this.btnEditArea.Text;
            shopInfo.taobao_nick = FormBase.CurrentTaobaoUserInfo.UserInfo.UserNick;

            ShopInfoProvider shopInfoPvd = new ShopInfoProvider();
            shopInfoPvd.Update(shopInfo);
            FormBase.ShowMessageBox("宝贝其它信息已更新成功");
        }

        /// <summary>
        /// Disposes designer-created components when called from Dispose, then lets the base
        /// control release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

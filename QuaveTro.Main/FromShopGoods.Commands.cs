/*
 * Event handlers for two product grids on a shop-goods user control. The online grid shows Item
 * rows. Each row is keyed by NumIid to a stored TaoBaoItem from taobaoItemProvider. Edits copy
 * each new value into both objects, mark the row "green" and save through
 * taobaoItemProvider.Update(). The stock grid shows Good entities from goodsInfoListStock, which
 * are saved through DBProvider.Instance.SaveChanges(); Goods are uploaded one by one with the Top
 * API ItemAddRequest, and member prices come from the ShopEx API. Handlers that read row check
 * boxes commit the grid editor first, so a box ticked just before a menu click still counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using QuaveTro.ApiClient.ShopExApi;
using QuaveTro.ApiClient.ShopExApi.Domain;
using QuaveTro.ApiClient.ShopExApi.Request;
using QuaveTro.ApiClient.BeldeVanApi.Domain;
using QuaveTro.Common;
using QuaveTro.DAL;
using Top.Api;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;

namespace QuaveTro.Main
{
    public partial class FromShopGoods : DevExpress.XtraEditors.XtraUserControl
    {

        #region 线上宝贝相关操作
        #region 显示在仓库、显示橱窗等菜单事件
        /// <summary>
        /// Applies the clicked menu item's Tag (Showcase, UnShowcase, ListTime, DeListTime) to
        /// every checked online row. A row is changed only when its state differs, so showcasing an
        /// already showcased row leaves it unmarked. Changed rows get EditFlag "green" in both the
        /// grid and the stored record, and one save covers them all.
        /// </summary>
        private void barOnLineFunEvent(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Commits a check box still in edit mode, so the loop below reads the state the user
            // sees.
            gridViewOnLine.CloseEditor();
            gridViewOnLine.UpdateCurrentRow();
            bool hasEditedRow = false;
            for (int i = 0; i < gridViewOnLine.DataRowCount; i++)
            {
                // The cell value is compared as text, so only a boolean true, whose ToString() is
                // "True", selects the row.
                string strFlag = gridViewOnLine.GetRowCellValue(i, "CheckFlag").ToString();
                if (strFlag == "True")//选择的是勾选复选框后，进行操作
                {
                    // NumIid is the key that links a grid row to its stored TaoBaoItem record.
                    long numId = long.Parse(gridViewOnLine.GetRowCellValue(i, "NumIid").ToString());
                    // When no stored record matches, the grid row is still updated below, but
                    // nothing is written to the store for it.
                    TaoBaoItem itemModel = taobaoItemProvider.GetTaoBaoItemByNumIid(numId);
                    bool editFlag = false;
                    // The Tag string picks the action. A Tag matching none of the four cases
                    // leaves editFlag false, so the row stays unmarked.
                    switch (e.Item.Tag.ToString())
                    {
                        case "Showcase":
                            {
                                //显示橱窗
                                if (!bool.Parse(gridViewOnLine.GetRowCellValue(i, "HasShowcase").ToString()))
                                {
                                    // SetRowCellValue raises the grid's CellValueChanged handler,
                                    // but that handler ignores every field set in this method.
                                    SetGridViewCellValue(i, "HasShowcase", true);
                                    editFlag = true;
                                    if (itemModel != null)
                                    {
                                        itemModel.has_showcase = true;
                                    }
                                }
                            } break;

                        case "UnShowcase":
                            {
                                //取消橱窗
                                if (bool.Parse(gridViewOnLine.GetRowCellValue(i, "HasShowcase").ToString()))
                                {
                                    editFlag = true;
                                    SetGridViewCellValue(i, "HasShowcase", false);
                                    if (itemModel != null)
                                    {
                                        itemModel.has_showcase = false;
                                    }
                                }
                            } break;
                        case "ListTime":
                            {
                                //宝贝上架
                                if ("onsale" != gridViewOnLine.GetRowCellValue(i, "ApproveStatus").ToString())
                                {
                                    editFlag = true;
                                    // The time is stored as text in the local clock with 24-hour
                                    // hours, the same format in both grid and store.
                                    string listTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    SetGridViewCellValue(i, "ListTime", listTime);
                                    SetGridViewCellValue(i, "ApproveStatus", "onsale");
                                    if (itemModel != null)
                                    {
                                        itemModel.list_time = listTime;
                                        itemModel.approve_status = "onsale";
                                    }
                                }
                            } break;
                        case "DeListTime":
                            {
                                //宝贝下架
                                if ("instock" != gridViewOnLine.GetRowCellValue(i, "ApproveStatus").ToString())
                                {
                                    editFlag = true;
                                    string deListTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    // The grid column written here is named "DelistTime", which
                                    // differs in case from the menu Tag "DeListTime".
                                    SetGridViewCellValue(i, "DelistTime", deListTime);
                                    SetGridViewCellValue(i, "ApproveStatus", "instock");
                                    if (itemModel != null)
                                    {
                                        itemModel.delist_time = deListTime;
                                        itemModel.approve_status = "instock";
                                    }
                                }
                            } break;
                    }
                    // "green" is the flag that gridViewOnLine_RowStyle paints as green text.
                    if (editFlag)
                    {
                        SetGridViewCellValue(i, "EditFlag", "green");
                        hasEditedRow = true;
                        if (itemModel != null)
                        {
                            itemModel.edit_flag = "green";
                        }
                    }
                }
            }

            //保存修改
            if (hasEditedRow)
            {
                // A single Update persists the changes made to every TaoBaoItem in the loop. When
                // no row changed, no save happens.
                taobaoItemProvider.Update();
            }
        }
        /// <summary>
        /// Every programmatic cell write on the online grid goes through here, and each one raises
        /// gridViewOnLine_CellValueChanged.
        /// </summary>
        private void SetGridViewCellValue(int rowHandle, string fieldName, object value)
        {
            this.gridViewOnLine.SetRowCellValue(rowHandle, fieldName, value);
        }
        #endregion
        /// <summary>
        /// Shows 1-based row numbers in the indicator column; for example, row handle 0 shows "1".
        /// Negative handles, used for group rows and similar, keep their default text.
        /// </summary>
        private void gridViewOnLine_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// Opens the upload dialog for the checked online rows. An empty selection only shows a
        /// prompt.
        /// </summary>
        private void barUploadOnLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<Item> selectedItems = GetSelectedItems();
            if (selectedItems.Count == 0)
            {
                XtraMessageBox.Show("请选择要上传的宝贝", "提示");
                return;
            }
            // The first argument is the mode string the dialog receives for online uploads.
            FormUpload uploadForm = new FormUpload("onlineuUpload", selectedItems);
            uploadForm.ShowDialog();
            // The dialog is disposed once it closes, whatever result it returns.
            uploadForm.Dispose();
        }

        /// <summary>
        /// Opens the same dialog in delete mode. Only when it returns OK are the processed ids
        /// taken over and the matching items dropped from allSaleItems in memory.
        /// </summary>
        private void bar_btn_del_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<Item> selectedItems = GetSelectedItems();
            if (selectedItems.Count == 0)
            {
                XtraMessageBox.Show("请选择要删除的宝贝信息", "提示");
                return;
            }

            FormUpload deleteForm = new FormUpload("onlineDel", selectedItems);
            if (deleteForm.ShowDialog() == DialogResult.OK)
            {
                // deleteNumIids is shared state that IsDeletedItem reads during RemoveAll, so it
                // must be set before that call.
                deleteNumIids = deleteForm.processNumIids;
                //删除列表里的宝贝
                allSaleItems.RemoveAll(IsDeletedItem);
            }
            deleteForm.Dispose();
        }

        /// <summary>
        /// Static predicate for RemoveAll that reads the shared deleteNumIids. The id is looked up
        /// wrapped in commas, as ",id,", so deleteNumIids must hold each deleted id in that form.
        /// </summary>
        private static bool IsDeletedItem(Item item)
        {
            return deleteNumIids.Contains("," + item.NumIid + ",");
        }

        /// <summary>
        /// 获取选中的行信息
        /// </summary>
        /// <returns></returns>
        private List<Item> GetSelectedItems()
        {
            // Commits the pending cell edit so a check box ticked just before the click is
            // counted.
            gridViewOnLine.CloseEditor();
            gridViewOnLine.UpdateCurrentRow();

            List<Item> itemList = new List<Item>();

            for (int i = 0; i < gridViewOnLine.DataRowCount; i++)
            {
                string strFlag = gridViewOnLine.GetRowCellValue(i, "CheckFlag").ToString();
                if (strFlag == "True")//选择的是勾选复选框后，进行操作
                {
                    // Rows that are not Item objects are skipped, so the list holds only bound
                    // Item rows.
                    Item itemModel = gridViewOnLine.GetRow(i) as Item;
                    if (itemModel != null)
                    {
                        // Clears the status on the shared Item objects, so the upload or delete
                        // dialog starts with an empty status for each selected row.
                        itemModel.UploadStatus = string.Empty;
                        itemList.Add(itemModel);
                    }
                }
            }
            return itemList;
        }

        /// <summary>
        /// A click on the SellerCidNames cell opens the area picker with the row's current ids. On
        /// OK, the chosen ids and names are written to both the grid Item and the stored
        /// TaoBaoItem, the row is marked green, and the store is saved.
        /// </summary>
        private void gridViewOnLine_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            string fieldName = e.Column.FieldName;
            GridView gridView = sender as GridView;

            if ("SellerCidNames".Equals(fieldName))//所在地区相关
            {
                Item itemModel = gridView.GetRow(e.RowHandle) as Item;
                FormArea areaForm = new FormArea("sellercids", itemModel.SellerCids);
                if (areaForm.ShowDialog() == DialogResult.OK)
                {
                    TaoBaoItem model = taobaoItemProvider.GetTaoBaoItemByNumIid(itemModel.NumIid);
                    // Chained assignment gives the grid Item and the stored record the same value
                    // in one statement.
                    model.edit_flag = itemModel.EditFlag = "green";
                    model.seller_cids = itemModel.SellerCids = areaForm.sbCids.ToString();
                    model.seller_cid_names = itemModel.SellerCidNames = areaForm.sbNames.ToString();
                    // The store is saved only on OK; a cancelled picker leaves both objects
                    // unchanged.
                    taobaoItemProvider.Update();
                }
                areaForm.Dispose();
            }
        }

        /// <summary>
        /// Shared row-style handler for both grids. The grid's Tag "stock" marks the stock grid,
        /// which is painted green when Good.EditFlag is 1. Otherwise, online rows are painted red
        /// or green from their EditFlag text. Negative row handles are skipped.
        /// </summary>
        private void gridViewOnLine_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (e.RowHandle > -1)
            {
                GridView gridView = sender as GridView;
                if ("stock".Equals(gridView.Tag))
                {
                    // For the stock branch, the row is read from gridViewStock itself, not from
                    // the sender.
                    Good good = gridViewStock.GetRow(e.RowHandle) as Good;
                    if (good.EditFlag == 1)
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Green;
                    }
                    return;
                }

                // A missing EditFlag value leaves the row's default colour.
                object flagValue = this.gridViewOnLine.GetRowCellValue(e.RowHandle, "EditFlag");
                if (flagValue == null)
                {
                    return;
                }
                if (flagValue.ToString() == "red")
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
                else if (flagValue.ToString() == "green")
                {

                    e.Appearance.ForeColor = System.Drawing.Color.Green;
                }
            }
        }

        /// <summary>
        /// Reacts only to edits of Title, PriceDec, MemberPrice and PostageName, so the flag and
        /// status cells written elsewhere do not re-enter here. Each case copies the new grid value
        /// into the stored TaoBaoItem, then the record is flagged green and saved.
        /// </summary>
        private void gridViewOnLine_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            string fieldName = e.Column.FieldName;
            if (fieldName == "Title" || fieldName == "PriceDec" || fieldName == "MemberPrice" || fieldName == "PostageName")
            {
                string numId = gridViewOnLine.GetRowCellValue(e.RowHandle, "NumIid").ToString();
                // The row is flagged green before the field branches run. The SKU-refusal path
                // below puts back the stored flag.
                this.SetGridViewCellValue(e.RowHandle, "EditFlag", "green");
                // The stored record is looked up again on every edit. The code below uses it
                // without a null check, so an edited row needs a matching record.
                TaoBaoItem model = taobaoItemProvider.GetTaoBaoItemByNumIid(long.Parse(numId));
                switch (fieldName)
                {
                    case "Title":
                        {
                            model.title = gridViewOnLine.GetRowCellValue(e.RowHandle, "Title").ToString();
                        }
                        break;
                    case "PriceDec":
                        {
                            // An item with SKUs gets a warning before its price changes. The saved
                            // setting decides: "0" applies the price without asking, "2" means the
                            // last warning was refused and is switched back to "1" without
                            // applying the price or marking the item, anything else shows the dialog.
                            if (model.Skus.Count > 0)
                            {
                                string editMsg = IniHelper.GetEditPriceRemind();
                                if (editMsg.Equals("0"))
                                {
                                    model.price = gridViewOnLine.GetRowCellValue(e.RowHandle, "PriceDec").ToString();
                                    //记录被修改的字段，便于上传时判断修改的是宝贝属性，还是发布属性
                                    SetGridViewCellValue(e.RowHandle, "EditedField", "price");
                                }
                                else if (editMsg.Equals("2"))
                                {
                                    IniHelper.SetEditPriceRemind("1");
                                    // model.edit_flag still holds the flag from before this edit,
                                    // so the row returns to its earlier colour.
                                    SetGridViewCellValue(e.RowHandle, "EditFlag", model.edit_flag);
                                    return;
                                }
                                else
                                {
                                    FormClosing closeForm = new FormClosing(TipFormType.EditPrice);
                                    if (closeForm.ShowDialog() == DialogResult.OK)
                                    {
                                        model.price = gridViewOnLine.GetRowCellValue(e.RowHandle, "PriceDec").ToString();
                                        //记录被修改的字段，便于上传时判断修改的是宝贝属性，还是发布属性
                                        SetGridViewCellValue(e.RowHandle, "EditedField", "price");
                                    }
                                    else
                                    {
                                        // Saving "2" means the handler call raised by the reset
                                        // below takes the "2" branch. That branch writes "1" back,
                                        // so the next price edit asks again.
                                        IniHelper.SetEditPriceRemind("2");
                                        // On refusal the grid cell goes back to the stored price;
                                        // this raises this handler again for PriceDec, which gives
                                        // the row back its stored flag.
                                        SetGridViewCellValue(e.RowHandle, "PriceDec", model.price);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Without SKUs, the price is applied directly and no EditedField
                                // value is written.
                                model.price = gridViewOnLine.GetRowCellValue(e.RowHandle, "PriceDec").ToString();
                            }
                        }
                        break;
                    case "MemberPrice":
                        {
                            decimal price = 0;
                            // When parsing fails, price stays 0, so text that is not a number
                            // stores a member price of 0.
                            decimal.TryParse(gridViewOnLine.GetRowCellValue(e.RowHandle, "MemberPrice").ToString(), out price);
                            model.member_price = price;
                        }
                        break;
                    case "PostageName":
                        {
                            string postageName = gridViewOnLine.GetRowCellValue(e.RowHandle, "PostageName").ToString();
                            // First requires postageList to hold an entry with exactly this name;
                            // otherwise it throws before anything is saved.
                            model.postage_id = postageList.First(t => t.Name == postageName).PostageId;
                            model.postage_names = postageName;
                        }
                        break;
                }
                // Every path that reaches here flags the record and saves it. The two early
                // returns above skip both steps.
                model.edit_flag = "green";
                taobaoItemProvider.Update();
            }
        }

        /// <summary>
        /// Filters online items by title keyword. Keywords are trimmed, and blank keywords return
        /// without changing the grid. The category from the dialog picks the list: "线上仓库中的宝贝"
        /// searches allInventoryItems, and any other category searches allSaleItems.
        /// </summary>
        private void barSeachGoodsOnLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormSearchBox formSearchBox = new FormSearchBox("online");
            if (formSearchBox.ShowDialog() == DialogResult.OK)
            {
                searchKeyWords = formSearchBox.KeyWords.Trim();
                if (searchKeyWords.Length == 0)
                {
                    return;
                }
                // searchCategory is checked before it is overwritten below, so the "查询结果" tree
                // node is added only on the first search, while the previous category is still
                // empty.
                if (searchCategory.Length == 0)
                {
                    treeListOnLine.AppendNode(new object[] { "查询结果" }, -1);
                }
                searchCategory = formSearchBox.Category;
                switch (searchCategory)
                {
                    case "线上仓库中的宝贝":
                        // Contains is a case-sensitive substring match on Title.
                        gridItems.DataSource = allInventoryItems.Where(t => t.Title.Contains(searchKeyWords)).ToList();
                        break;
                    default:
                        List<Item> itemList = allSaleItems.Where(t => t.Title.Contains(searchKeyWords)).ToList();
                        gridItems.DataSource = itemList;
                        break;
                }
            }
        }
        #endregion
        #region 更新价格到商城
        /// <summary>
        /// Fetches member prices for every stored item's outer_id and copies each price to the
        /// matching TaoBaoItem records and to the online Item rows in both lists. A null price
        /// becomes 0 on the Items, while the TaoBaoItem gets the value as returned. The save and
        /// grid refresh run even when the API returns no prices.
        /// </summary>
        private void barUpdateCostOnLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A snapshot list is taken so the prices are written to a fixed set of objects.
            List<TaoBaoItem> taobaoItems = allTaobaoItems.ToList();
            foreach (MemberPriceBN memberPrice in GetMemberPrices(GetAllItemsBNGoodIds()))
            {
                // Several records can share one outer_id, and each of them receives the same
                // price.
                taobaoItems.Where(t => t.outer_id == memberPrice.BN).ToList().ForEach(t => t.member_price = memberPrice.MemberPrice);
                allSaleItems.Concat(allInventoryItems).Where(t => t.OuterId == memberPrice.BN).ToList().ForEach(t => t.MemberPrice = memberPrice.MemberPrice ?? 0);
            }
            DBProvider.Instance.SaveChanges();
            gridItems.RefreshDataSource();
        }

        /// <summary>
        /// 从商城获取进货价，只含商城认得的BN；需重新登录或没有答复时为空
        /// </summary>
        private List<MemberPriceBN> GetMemberPrices(List<MemberPriceInfoBNGoodIds> data)
        {
            //////data: [{"bn":"34324324","goods_id":"34324324"}],
            QuaveTro.ApiClient.ShopExApi.ApiClient apiClient = new QuaveTro.ApiClient.ShopExApi.ApiClient();
            // The request carries the signed-in user's UserId, SupplierId and Session taken from
            // FormBase.CurrentUser.
            MemberPriceRequest request = new MemberPriceRequest();
            UserSigninInfo userInfo = FormBase.CurrentUser.UserInfo;
            request.UserId = userInfo.UserId;
            request.SupplierId = userInfo.SupplierId;
            request.Session = userInfo.Session;

            request.Data = data;
            MemberPriceInfo result = apiClient.DoExecute<MemberPriceInfo>(request, "1.2");
            // A re-login response, no result, or a result without Prices all give an empty list,
            // so the caller's loop does nothing.
            if (FormBase.CheckReLogin(result) || result == null || result.Prices == null)
            {
                return new List<MemberPriceBN>();
            }
            return result.Prices;
        }

        /// <summary>
        /// 获取所有宝贝的BN和GoodIds
        /// </summary>
        /// <returns></returns>
        private List<MemberPriceInfoBNGoodIds> GetAllItemsBNGoodIds()
        {
            // Builds one entry per stored item, using outer_id as both BN and GoodIds. Duplicate
            // outer_ids are sent as separate entries.
            List<MemberPriceInfoBNGoodIds> dataList = new List<MemberPriceInfoBNGoodIds>();
            foreach (TaoBaoItem itemModel in allTaobaoItems.ToList())
            {
                dataList.Add(new MemberPriceInfoBNGoodIds { BN = itemModel.outer_id, GoodIds = itemModel.outer_id });
            }
            return dataList;
        }
        #endregion
        //批量编辑
        private void BatchEditOnline(string editOption)
        {
            // Maps a menu Tag starting with "online_" to a BatchEditOption for the checked online
            // rows; each of the six known tags uses EditType.online. On OK only the grid is
            // refreshed, and no save call is made here.
            List<Item> itemList = GetSelectedItems();
            FormBatchEdit formBatchEdit = null;
            switch (editOption)
            {
                case "online_title":
                    formBatchEdit = new FormBatchEdit(itemList, BatchEditOption.Title, EditType.online);
                    break;
                case "online_price":
                    formBatchEdit = new FormBatchEdit(itemList, BatchEditOption.Price, EditType.online);
                    break;
                case "online_category":
                    formBatchEdit = new FormBatchEdit(itemList, BatchEditOption.Category, EditType.online);
                    break;
                case "online_postage":
                    formBatchEdit = new FormBatchEdit(itemList, BatchEditOption.PostageName, EditType.online);
                    break;
                case "online_timing":
                    formBatchEdit = new FormBatchEdit(itemList, BatchEditOption.StartTime, EditType.online);
                    break;
                case "online_freight_payer":
                    formBatchEdit = new FormBatchEdit(itemList, BatchEditOption.FreightPayer, EditType.online);
                    break;
            }

            if (formBatchEdit.ShowDialog() == DialogResult.OK)
            {
                gridItems.RefreshDataSource();
            }
            formBatchEdit.Dispose();
        }
        #region 仓库中的宝贝
        #region 出售中的商品
        /// <summary>
        /// Stock-grid edits to title, price or member_price are copied to every Good in
        /// goodsInfoListStock that shares the edited row's outer_id, so goods with the same
        /// outer_id stay equal. Each copy gets EditFlag 1, and one SaveChanges persists them all.
        /// CheckedColCount runs for every cell change, including ones outside these three fields.
        /// </summary>
        private void gridViewStock_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            CheckedColCount(gridViewStock);
            string fieldName = e.Column.FieldName;
            if (fieldName == "title" || fieldName == "price" || fieldName == "member_price")//查看是否被编辑过，被编辑则改变编辑字段值为1
            {
                Good currentGood = gridViewStock.GetRow(e.RowHandle) as Good;
                var GoodsInfos = goodsInfoListStock.Where(model => model.outer_id == currentGood.outer_id).ToList();
                foreach (Good model in GoodsInfos)
                {
                    switch (fieldName)
                    {
                        case "title": 
                            model.title = e.Value.ToString();
                            model.EditFlag = 1;
                            break;
                        case "price":
                            // Convert.ToDecimal turns the edited cell value into the decimal
                            // stored on each Good.
                            model.price = Convert.ToDecimal(e.Value);
                            model.EditFlag = 1;
                            break;
                        case "member_price":
                            model.member_price = Convert.ToDecimal(e.Value);
                            model.EditFlag = 1;
                            break;
                        case "list_time":
                            model.list_time = e.Value.ToString();
                            model.EditFlag = 1;
                            break;
                    }
                }
                DBProvider.Instance.SaveChanges();
            }
        }

        /// <summary>
        /// Works only when the sender's Tag is "stock" and the seller_names cell is clicked. The
        /// area picker opens with the good's current ids, and on OK the ids and names are stored,
        /// EditFlag is set to 1, and changes are saved.
        /// </summary>
        private void gridViewStock_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            string fieldName = e.Column.FieldName;
            GridView gridView = sender as GridView;
            if ("stock".Equals(gridView.Tag) && "seller_names".Equals(fieldName))
            {
                Good good = gridView.GetRow(e.RowHandle) as Good;
                FormArea areaForm = new FormArea("sellercids", good.seller_cids);
                if (areaForm.ShowDialog() == DialogResult.OK)
                {
                    good.EditFlag = 1;
                    good.seller_cids = areaForm.sbCids.ToString();
                    good.seller_names = areaForm.sbNames.ToString();
                    DBProvider.Instance.SaveChanges();
                }
                areaForm.Dispose();
            }
        }
        #endregion
        #endregion
        private void treeListStock_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // selectedNodeStock is the tree node that the delete handler reads later, so it must
            // be set here before deleting.
            selectedNodeStock = e.Node;
            BindGridDataStock();
        }
        private void barDownLoadStock_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only switches the tab control to its first page.
            xtraTabShopGoods.SelectedTabPageIndex = 0;
        }
        /// <summary>
        /// In the tree node titled "回收站", the checked goods are removed from the store
        /// (EditMode.Delete). In any other node they only get delete_flag 1 (EditMode.Edit). Either
        /// way, the prompt is shown when no row was checked.
        /// </summary>
        private void barDeleteStock_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string nodeValue = selectedNodeStock.GetValue(0).ToString();
            bool hasSelected = false;
            if (nodeValue == "回收站")
            {
                hasSelected = DeleteData(EditMode.Delete);
            }
            else
            {
                hasSelected = DeleteData(EditMode.Edit);
            }
            if (!hasSelected)
            {
                XtraMessageBox.Show("请选择要删除的数据！", "提示");
            }
        }

        /// <summary>
        /// Restoring sets delete_flag back to 0 on the checked goods.
        /// </summary>
        private void barRestoreStock_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!DeleteData(EditMode.Restore))
            {
                XtraMessageBox.Show("请选择要还原的数据！", "提示");
            }
        }

        /// <summary>
        /// Stores the chosen category and keywords, then filters goodsInfoListStock by title.
        /// "未上传至店铺的宝贝" searches goods whose delete_flag is not 1, and any other category searches
        /// goods whose delete_flag is 1. The keywords are not trimmed, and an empty keyword matches
        /// every title in the category.
        /// </summary>
        private void barSearchStock_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormSearchBox formSearchBox = new FormSearchBox("stock");
            if (formSearchBox.ShowDialog() == DialogResult.OK)
            {
                searchKeyCategoryStock = formSearchBox.Category;
                searchKeyWordsStock = formSearchBox.KeyWords;
                // The last root node is checked, so repeated searches reuse one "查询结果" node
                // instead of adding another.
                string nodeValue = treeListStock.Nodes[treeListStock.Nodes.Count - 1].GetValue(0).ToString();
                if (!string.IsNullOrEmpty(searchKeyCategoryStock) && nodeValue != "查询结果")
                {
                    treeListStock.AppendNode(new object[] { "查询结果" }, -1);
                }
                if (searchKeyCategoryStock == "未上传至店铺的宝贝")
                {
                    gridControlStock.DataSource = goodsInfoListStock.Where(model => model.delete_flag != 1 && model.title.Contains(searchKeyWordsStock)).ToList();
                }
                else
                {
                    gridControlStock.DataSource = goodsInfoListStock.Where(model => model.delete_flag == 1 && model.title.Contains(searchKeyWordsStock)).ToList();
                }

            }
        }
        #region 右键菜单编辑 显示 隐藏 批量上下架
        /// <summary>
        /// Routes the batch-edit menu by Tag prefix: "stock" goes to BatchEditStock, and "online_"
        /// goes to BatchEditOnline. A null Tag or any other prefix does nothing.
        /// </summary>
        private void barBatchEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (e.Item.Tag == null)
            {
                return;
            }
            string handler = e.Item.Tag.ToString();
            if (handler.StartsWith("stock"))
            {
                BatchEditStock(handler);
            }
            else if (handler.StartsWith("online_"))
            {
                BatchEditOnline(handler);
            }
        }
        #endregion
        #region 上传宝贝
        private void barUploadStock_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Goods that upload successfully are deleted from the store, so the rebind removes
            // them from the grid.
            UpLoadGoods(SelectedGoods());
            BindGridDataStock();
        }

        /// <summary>
        /// 逐个上传宝贝到淘宝店铺；上传成功的宝贝从仓库中删除，最后提示成功个数和失败原因
        /// </summary>
        private void UpLoadGoods(List<Good> goods)
        {
            // The client uses the Top API address and the current Taobao user's app key and
            // secret. Each request below also carries that user's session.
            ITopClient client = new DefaultTopClient(UrlAddress.TaoBaoTopApiUrl, FormBase.CurrentTaobaoUserInfo.AppKey.ApiKey, FormBase.CurrentTaobaoUserInfo.AppKey.ApiSecrt);
            int added = 0;
            string refused = string.Empty;
            foreach (Good good in goods)
            {
                // Each Good field is copied onto the request. Price, fees and stuff status are
                // sent as text made by ToString().
                ItemAddRequest itemAddRequest = new ItemAddRequest
                {
                    Title = good.title,
                    Price = good.price.ToString(),
                    Num = good.num,
                    Cid = good.cid,
                    Desc = good.desc,
                    Props = good.props,
                    LocationState = good.location_state,
                    LocationCity = good.location_city,
                    PostFee = good.post_fee.ToString(),
                    ExpressFee = good.express_fee.ToString(),
                    EmsFee = good.ems_fee.ToString(),
                    FreightPayer = good.freight_payer,
                    ApproveStatus = good.approve_status,
                    ListTime = good.list_time,
                    SellerCids = good.seller_cids,
                    PostageId = good.postage_id,
                    StuffStatus = good.stuff_status.ToString(),
                    Type = good.type,
                    OuterId = good.outer_id,
                    Image = good.image,
                    PropertyAlias = good.property_alias,
                    InputPids = good.input_pids,
                    InputStr = good.input_str
                };
                // Goods are sent one at a time, and each result is handled before the next good is
                // sent.
                ItemAddResponse response = client.Execute(itemAddRequest, FormBase.CurrentTaobaoUserInfo.UserInfo.Session);
                if (response.IsError)
                {
                    // Each failure adds a line of the form "title：message", so failed goods stay
                    // in the store with their reason listed.
                    refused += "\r\n" + good.title + "：" + response.ErrMsg;
                }
                else
                {
                    // The deletion is only queued here; the single SaveChanges after the loop
                    // commits all of them.
                    DBProvider.Instance.DeleteObject(good);
                    added++;
                }
            }
            DBProvider.Instance.SaveChanges();
            // For example, 3 goods with 1 refused shows "成功上传2个宝贝，以下宝贝上传失败：" followed by the
            // refused title and message. An empty list shows 0 and no failure part.
            FormBase.ShowMessageBox(string.Format("成功上传{0}个宝贝", added) + (refused.Length > 0 ? "，以下宝贝上传失败：" + refused : string.Empty));
        }
        #endregion

        /// <summary>
        /// Applies editMode to every checked row of the stock grid. Edit sets delete_flag to 1,
        /// Restore sets it to 0, and Delete removes the Good from the store. It saves and rebinds
        /// only when some row was checked, and returns whether one was.
        /// </summary>
        private bool DeleteData(EditMode editMode)
        {
            bool hasSelected = false;
            treeListStock.Focus();
            DevExpress.XtraGrid.Views.Base.ColumnView columnView = (gridControlStock.DefaultView as DevExpress.XtraGrid.Views.Base.ColumnView);
            for (int i = 0; i < columnView.DataRowCount; i++)
            {
                // The check state is read from the first column by position, so the check-box
                // column must stay first. Convert.ToBoolean turns a null cell into false.
                DevExpress.XtraGrid.Columns.GridColumn gc = columnView.Columns[0];
                object obj = columnView.GetRow(i);
                bool rowSelected = Convert.ToBoolean(columnView.GetRowCellValue(i, gc));

                if (rowSelected)//True 代表此行已经选中（选择的是复选框）
                {
                    Good itemModel = columnView.GetRow(i) as Good;
                    switch (editMode)
                    {
                        case EditMode.Edit:
                            itemModel.delete_flag = 1;
                            break;
                        case EditMode.Restore:
                            itemModel.delete_flag = 0;
                            break;
                        case EditMode.Delete:
                            DBProvider.Instance.DeleteObject(itemModel);
                            break;

                    }
                    hasSelected = true;
                }
            }
            // When no row was checked, nothing is saved, and the false result makes the caller
            // show its prompt.
            if (hasSelected)
            {
                DBProvider.Instance.SaveChanges();
                //从新绑定
                BindGridDataStock();
            }

            return hasSelected;

        }
    }
}

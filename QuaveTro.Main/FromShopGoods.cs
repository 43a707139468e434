/*
 * Downloads a Taobao seller's on-sale and warehouse items through the Top API, saves them through
 * TaoBaoItemProvider and shows the on-sale ones in the online grid of a DevExpress user control.
 * The constructor loads postage templates, shop categories and local data only when an app key is
 * available. A download click runs BindTaoBaoItems. It clears both item lists, lists item IDs page
 * by page, fetches details in batches of IDs, writes every item to the database and only then
 * fills category and postage names before sorting and binding. The two fetch methods share the
 * itemCount field, and a failed call is logged and rethrown, so the rest of the download does not
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Top.Api.Request;
using Top.Api.Response;
using QuaveTro.Common;
using QuaveTro.DAL;
using Top.Api.Domain;
using Top.Api;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;

namespace QuaveTro.Main
{
    /// <summary>
    /// 店铺商品管理
    /// </summary>
    public partial class FromShopGoods : XtraUserControl
    {
        /// <summary>
        /// Largest count of item IDs joined into one detail request; each list page is split into
        /// comma-joined batches of this size, so a page of 45 IDs becomes batches of 20, 20 and 5.
        /// </summary>
        private int MAX_DETAIL_PAGE_SIZE = 20;
        /// <summary>
        /// Page size sent with each on-sale and inventory list request; with 450 results the paging
        /// loops ask for pages 1, 2 and 3.
        /// </summary>
        private int MAX_PAGE_SIZE = 200;
        /// <summary>
        /// Total result count from the most recent list response, shared by SetItems and
        /// SetInventoryItem as the stop bound of their paging loops. SetInventoryItem resets it to
        /// 0 for each banner, while SetItems relies on its first page always running to overwrite
        /// the value left from an earlier call.
        /// </summary>
        long itemCount = 0;


        #region 仓库中的商品

        int selectedCountStock = 0;//已选中的数量(当前页)
        string searchKeyWordsStock = string.Empty;
        string searchKeyCategoryStock = string.Empty;
        DevExpress.XtraTreeList.Nodes.TreeListNode selectedNodeStock;
        QuaveTro.DAL.PackageInfoProvider packageInfo = new PackageInfoProvider();
        System.Linq.IQueryable<QuaveTro.DAL.Package> packageList;
        QuaveTro.DAL.GoodInfoProvider goodsInfoProviderStock = new GoodInfoProvider();
        System.Linq.IQueryable<QuaveTro.DAL.Good> goodsInfoListStock;

        #endregion

        #region 已上架的商品

        List<int> editedRowHandle = new List<int>();

        //数据库中的所有淘宝商品
        System.Linq.IQueryable<TaoBaoItem> allTaobaoItems;
        /// <summary>
        /// Storage for downloaded items; TaoBaoItemInsertDB hands it every fetched item together
        /// with the seller nick.
        /// </summary>
        TaoBaoItemProvider taobaoItemProvider = new TaoBaoItemProvider();

        //获取所有淘宝上的在售商品
        List<Top.Api.Domain.Item> allSaleItems = new List<Item>();
        //获取所有淘宝上的仓库中商品
        List<Top.Api.Domain.Item> allInventoryItems = new List<Item>();
        //已选中的数量(当前页)
        int selectedCountOnLine = 0;
        string searchCategory = string.Empty;
        string searchKeyWords = string.Empty;

        #endregion

        string lastDetectDateTime = string.Empty;

        #region 控件

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabShopGoods;
        private DevExpress.XtraTab.XtraTabPage downPage;
        private DevExpress.XtraTab.XtraTabPage stockPage;
        private DevExpress.XtraTab.XtraTabPage onlinePage;
        private DevExpress.XtraTab.XtraTabPage otherInfoSetPage;
        private DevExpress.XtraTab.XtraTabPage inspectionPage;
        private DevExpress.XtraEditors.GroupControl groupDown;
        private DevExpress.XtraEditors.SimpleButton btnUpLoad;
        private DevExpress.XtraEditors.SimpleButton btnDown;
        private DevExpress.XtraEditors.CheckedListBoxControl ckl_package;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeListStock;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraTreeList.TreeList treeListOnLine;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraGrid.GridControl gridItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOnLine;
        private DevExpress.XtraGrid.Columns.GridColumn tao_check_flag;
        private DevExpress.XtraGrid.Columns.GridColumn tao_outid;
        private DevExpress.XtraGrid.Columns.GridColumn tao_title;
        private DevExpress.XtraGrid.Columns.GridColumn tao_price;
        private DevExpress.XtraGrid.Columns.GridColumn tao_cost;
        private DevExpress.XtraGrid.Columns.GridColumn tao_profits;
        private DevExpress.XtraGrid.Columns.GridColumn tao_num;
        private DevExpress.XtraGrid.Columns.GridColumn tao_sellercids;
        private DevExpress.XtraGrid.Columns.GridColumn tao_approverstatus;
        private DevExpress.XtraGrid.Columns.GridColumn tao_delisttime;
        private DevExpress.XtraGrid.Columns.GridColumn tao_postageName;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManagerStock;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarSubItem barSubBatchEditStock1;
        private DevExpress.XtraBars.BarButtonItem barEditGoodNameStock1;
        private DevExpress.XtraBars.BarButtonItem barEditPriceStock1;
        private DevExpress.XtraBars.BarButtonItem barEditCatStock1;
        private DevExpress.XtraBars.BarButtonItem barEditPostStock1;
        private DevExpress.XtraBars.BarButtonItem barEditInOutStock1;
        private DevExpress.XtraBars.BarButtonItem barEditFreightStock1;
        private DevExpress.XtraBars.BarButtonItem barDownLoadStock1;
        private DevExpress.XtraBars.BarButtonItem barUploadStock1;
        private DevExpress.XtraBars.BarButtonItem barDeleteStock1;
        private DevExpress.XtraBars.BarButtonItem barRestoreStock1;
        private DevExpress.XtraBars.BarButtonItem barUpdateCostStock1;
        private DevExpress.XtraBars.BarButtonItem barSearchStock1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarSubItem barSubBatchEditStock;
        private DevExpress.XtraBars.BarButtonItem barDownLoadStock;
        private DevExpress.XtraBars.BarButtonItem barUploadStock;
        private DevExpress.XtraBars.BarButtonItem barDeleteStock;
        private DevExpress.XtraBars.BarButtonItem barRestoreStock;
        private DevExpress.XtraBars.BarButtonItem barUpdateCostStock;
        private DevExpress.XtraBars.BarButtonItem barSearchStock;
        private DevExpress.XtraBars.BarButtonItem barEditGoodNameStock;
        private DevExpress.XtraBars.BarButtonItem barEditPriceStock;
        private DevExpress.XtraBars.BarButtonItem barEditCatStock;
        private DevExpress.XtraBars.BarButtonItem barEditPostStock;
        private DevExpress.XtraBars.BarButtonItem barEditInOutStock;
        private DevExpress.XtraBars.BarButtonItem barEditFreightStock;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager barManagerOnLine;
        private DevExpress.XtraBars.Bar bar4;
        private DevExpress.XtraBars.Bar bar5;
        private DevExpress.XtraBars.BarButtonItem barDownOnLine;
        private DevExpress.XtraBars.BarButtonItem barUploadOnLine;
        private DevExpress.XtraBars.BarSubItem barSubBatchEditOnLine;
        private DevExpress.XtraBars.BarButtonItem barGoodsNameOnLine;
        private DevExpress.XtraBars.BarButtonItem barPriceOnLine;
        private DevExpress.XtraBars.BarButtonItem barShopCatOnLine;
        private DevExpress.XtraBars.BarButtonItem barPostFeeTempOnLine;
        private DevExpress.XtraBars.BarButtonItem barEditInOutOnLine;
        private DevExpress.XtraBars.BarButtonItem barFreightOnLine;
        private DevExpress.XtraBars.BarButtonItem barShowCaseOnLine;
        private DevExpress.XtraBars.BarButtonItem barHideShowCaseOnLine;
        private DevExpress.XtraBars.BarButtonItem barListTimeOnLine;
        private DevExpress.XtraBars.BarButtonItem barDeListTimeOnLine;
        private DevExpress.XtraBars.BarButtonItem barUpdateCostOnLine;
        private DevExpress.XtraBars.BarButtonItem barSeachGoodsOnLine;
        private DevExpress.XtraBars.Bar bar6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.LabelControl lblEMS;
        private DevExpress.XtraEditors.LabelControl lblExpress;
        private DevExpress.XtraEditors.LabelControl lblPost;
        private DevExpress.XtraEditors.LabelControl lblArea;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblNewOrOld;
        private DevExpress.XtraEditors.LabelControl lblSaleType;
        private DevExpress.XtraEditors.ButtonEdit btnEditArea;
        private DevExpress.XtraEditors.ComboBoxEdit cmbValidity;
        private DevExpress.XtraEditors.ComboBoxEdit cmbNewOrOld;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSaleType;
        private DevExpress.XtraEditors.SimpleButton btnSaveSet;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.LabelControl lblContent;
        private DevExpress.XtraEditors.LabelControl lbl4;
        private DevExpress.XtraEditors.SimpleButton btnView;
        private DevExpress.XtraEditors.SimpleButton btnInspection;
        private DevExpress.XtraEditors.LabelControl lbl3;
        private DevExpress.XtraEditors.LabelControl lbl2;
        private DevExpress.XtraEditors.LabelControl lbl1;
        private DevExpress.XtraEditors.SpinEdit unDetecthours;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit Check_Col;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox tao_postageList;
        private DevExpress.XtraGrid.Columns.GridColumn tao_postageid;
        private DevExpress.XtraGrid.Columns.GridColumn tao_sellercidnames;
        private DevExpress.XtraGrid.GridControl gridControlStock;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewStock;
        private DevExpress.XtraGrid.Columns.GridColumn stock_selcted;
        private DevExpress.XtraGrid.Columns.GridColumn stock_outerid;
        private DevExpress.XtraGrid.Columns.GridColumn stock_title;
        private DevExpress.XtraGrid.Columns.GridColumn stock_price;
        private DevExpress.XtraGrid.Columns.GridColumn stock_member_price;
        private DevExpress.XtraGrid.Columns.GridColumn stock_profit;
        private DevExpress.XtraGrid.Columns.GridColumn stock_num;
        private DevExpress.XtraGrid.Columns.GridColumn stock_seller_names;
        private DevExpress.XtraGrid.Columns.GridColumn stock_good_status;
        private DevExpress.XtraGrid.Columns.GridColumn stock_list_time;
        private DevExpress.XtraGrid.Columns.GridColumn stock_postage_name;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ComboBoxStock;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn stock_postage_id;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit tao_chk_flag;
        private DevExpress.XtraGrid.Columns.GridColumn tao_show_case;
        private DevExpress.XtraGrid.Columns.GridColumn tao_list_time;
        private DevExpress.XtraGrid.Columns.GridColumn tao_delist_time;
        private DevExpress.XtraGrid.Columns.GridColumn tao_is_timing;
        private DevExpress.XtraGrid.Columns.GridColumn tao_edit_flag;
        private DevExpress.XtraGrid.Columns.GridColumn tao_numIid;
        private DevExpress.XtraGrid.Columns.GridColumn tao_approve_status;
        private DevExpress.XtraGrid.Columns.GridColumn stock_seller_cids;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit CheckEditStock;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem bar_btn_del;
        private DevExpress.XtraGrid.Columns.GridColumn tao_edited_field;
        private DevExpress.XtraEditors.SpinEdit txtPost;
        private DevExpress.XtraEditors.SpinEdit txtEMS;
        private DevExpress.XtraEditors.SpinEdit txtExpress;

        #endregion

        #region 构造函数

        public FromShopGoods()
        {
            InitializeComponent();
            // After SetTopAppKey the key is checked again: if it is still null, none of the
            // loading or event wiring below happens and the control stays empty.
            if (FormBase.CurrentTaobaoUserInfo.AppKey == null) ///未提供相应的APP密钥信息
            {
                SetTopAppKey(); //自动提供默认的密钥
            }
            //淘宝初始化
            if (FormBase.CurrentTaobaoUserInfo.AppKey != null)
            {
                // postageList and sellerCatList are filled before anything else because
                // BindItemLocalInfo and GetSellerCidsById read them whenever a later download
                // fills names.
                postageList = GetPostage();//邮费模板
                sellerCatList = GetSellerCateList();//店铺分类
                IniOnlineTree();//类目树
                GetItemsFromDB();//从数据库读取数据
                IniPackage();//包装

                IniStock();//仓儲

                // These check-edit handlers are attached only here, so they are wired only when an
                // app key was found.
                CheckEditStock.EditValueChanged += CheckEditStock_EditValueChanged;

                tao_chk_flag.EditValueChanged += tao_chk_flag_EditValueChanged;

                SetGoodOtherInfo();
            }
        }

        #endregion

        /// <summary>
        /// 获取当前APP所选类目售卖商品
        /// </summary>
        private void barDownOnLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Confirmation is asked only when the online grid already has rows; with an empty grid
            // the download starts at once, and Cancel leaves the lists, database and grid
            // untouched.
            if (gridViewOnLine.RowCount > 0)
            {
                var result = XtraMessageBox.Show("如果下载更新，将会覆盖本地修改，确认要下载吗？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel);
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    BindTaoBaoItems();
                }
            }
            else
            {
                BindTaoBaoItems();
            }
        }

        /// <summary>
        /// 显示淘宝在线商品
        /// </summary>
        private void BindTaoBaoItems()
        {
            // Both lists are emptied first because SetItems and SetInventoryItem only append, and
            // SetInventoryItem treats an ID already in allInventoryItems as a further banner of
            // the same item.
            allInventoryItems.Clear();
            allSaleItems.Clear();
            // On-sale items are fetched before warehouse items; an exception from either ends this
            // method before anything is stored or bound.
            SetItems();
            SetInventoryItem();

            // Items are written to the database before BindItemLocalInfo sets SellerCidNames and
            // PostageName on them.
            TaoBaoItemInsertDB();

            BindItemLocalInfo();
            // OrderByDescending builds new lists, so the grid gets a sorted copy with the highest
            // NumIid first; allInventoryItems is sorted the same way but is not bound to gridItems
            // here.
            allSaleItems = allSaleItems.OrderByDescending(t => t.NumIid).ToList();
            allInventoryItems = allInventoryItems.OrderByDescending(t => t.NumIid).ToList();
            gridItems.DataSource = allSaleItems;
        }

        /// <summary>
        /// 绑定本地信息到商品
        /// </summary>
        private void BindItemLocalInfo()
        {
            // Both editors are rebuilt from postageList on each download, each starting with an
            // empty entry so a row can show no template; tao_postageList holds names only, while
            // ComboBoxStock pairs each PostageId with its name in a MyComBoxItem.
            tao_postageList.Items.Clear();
            ComboBoxStock.Items.Clear();
            ComboBoxStock.Items.Add("");
            tao_postageList.Items.Add("");
            // Templates are added in postageList order, so index 0 in both editors is the blank
            // entry and index n is template n-1.
            foreach (var item in postageList)
            {
                tao_postageList.Items.Add(item.Name);

                MyComBoxItem myItem = new MyComBoxItem(item.PostageId.ToString(), item.Name);
                ComboBoxStock.Items.Add(myItem);
            }
            // Removed first, so that after repeated downloads one selection change still runs
            // ComboBoxStock_SelectedIndexChanged once.
            ComboBoxStock.SelectedIndexChanged -= ComboBoxStock_SelectedIndexChanged;
            ComboBoxStock.SelectedIndexChanged += ComboBoxStock_SelectedIndexChanged;


            // SellerCidNames is always overwritten, becoming empty when SellerCids is empty or
            // matches no category; an item whose PostageId matches no template keeps its
            // PostageName as it was.
            foreach (var item in allSaleItems)
            {
                item.SellerCidNames = GetSellerCidsById(item.SellerCids);
                // FirstOrDefault takes the first template with a matching PostageId, so a
                // duplicated ID in postageList resolves to the earlier entry.
                var postage = postageList.Where(t => t.PostageId == item.PostageId).FirstOrDefault();
                if (postage != null)
                {
                    item.PostageName = postage.Name;
                }
            }
            foreach (var item in allInventoryItems)
            {
                item.SellerCidNames = GetSellerCidsById(item.SellerCids);
                var postage = postageList.Where(t => t.PostageId == item.PostageId).FirstOrDefault();
                if (postage != null)
                {
                    item.PostageName = postage.Name;
                }
            }
        }

        /// <summary>
        /// 根据id得到所属的类目
        /// </summary>
        private string GetSellerCidsById(string sellerCids)
        {
            // Null or empty input returns an empty string without reading sellerCatList.
            if (string.IsNullOrEmpty(sellerCids))
            {
                return string.Empty;
            }
            // Each ID of the comma list must equal a category's Cid, and names come out in
            // sellerCatList order rather than the order of sellerCids.
            var matchedCats = sellerCatList.Where(t => sellerCids.Split(',').Contains(t.Cid.ToString()));
            // Names are joined with a trailing comma each and the last comma is cut off; for
            // sellerCids "12,7" with categories listed as 7 then 12, the result is the name of 7,
            // a comma, then the name of 12. With no match the builder stays empty and the length
            // check skips the Remove.
            StringBuilder sb = new StringBuilder();
            foreach (var item in matchedCats.ToList())
            {
                sb.Append(item.Name + ",");
            }
            string result = sb.ToString();
            if (result.Length > 0)
            {
                result = result.Remove(result.Length - 1);
            }
            return result;
        }

        /// <summary>
        /// 获取所有的在售商品
        /// </summary>
        private void SetItems()
        {
            // pageNo counts list pages from 1 and showCount sums the IDs received so far;
            // listNumIids collects the comma-joined ID batches used by the detail calls below.
            int pageNo = 1;
            int showCount = 0;
            List<string> listNumIids = new List<string>();
            // One client built from the current app key and secret serves every list and detail
            // call in this method, each made with the user's session.
            ITopClient client =
                   new DefaultTopClient(UrlAddress.TaoBaoTopApiUrl, FormBase.CurrentTaobaoUserInfo.AppKey.ApiKey,
                           FormBase.CurrentTaobaoUserInfo.AppKey.ApiSecrt);
            // 对请求进行封装, 进行接口调用, 不需要用户登录淘宝
            ItemsOnsaleGetRequest req = new ItemsOnsaleGetRequest();
            // The list call asks only for num_iid; the full fields come later through
            // ItemsListGetRequest.
            req.Fields = "num_iid";
            req.PageSize = MAX_PAGE_SIZE;
            ItemsOnsaleGetResponse rsp = null;
            while (true)
            {
                // The first page always runs so TotalResults is known; later pages stop once the
                // running count reaches it. A page that fails, or that the shop answers with an
                // error, ends the download with its error before anything is stored.
                if (pageNo != 1 && showCount >= itemCount)//当大于或此页大于或等于总页数，是循环推出
                {
                    break;
                }
                try
                {
                    // A fresh builder per page means an ID batch never spans two pages, so a page
                    // of 200 gives ten batches of 20 and a last page of 50 gives 20, 20 and 10.
                    StringBuilder sb = new StringBuilder();
                    req.PageNo = (long)pageNo;
                    rsp = client.Execute<ItemsOnsaleGetResponse>(req, FormBase.CurrentTaobaoUserInfo.UserInfo.Session);
                    if (rsp.IsError)
                        throw new Exception(rsp.ErrMsg);
                    int count = 0;
                    // For TotalResults 450 with pages of 200, showCount reaches 200, 400 and 450,
                    // and the check before page 4 stops the loop; with 0 results the first page
                    // adds nothing and the loop stops before page 2.
                    itemCount = rsp.TotalResults;
                    showCount += rsp.Items.Count;
                    foreach (var item in rsp.Items)
                    {
                        count++;
                        // Each ID is written with a leading comma, which Remove(0, 1) strips when
                        // the batch is taken, turning ",1,2" into "1,2".
                        sb.AppendFormat(",{0}", item.NumIid);
                        if (count >= MAX_DETAIL_PAGE_SIZE)
                        {
                            // A full batch is flushed and the counter reset, so a page whose size
                            // is a multiple of MAX_DETAIL_PAGE_SIZE leaves count at 0 and the
                            // check after the loop adds no empty batch.
                            listNumIids.Add(sb.Remove(0, 1).ToString());
                            sb.Clear();
                            count = 0;
                        }
                    }
                    pageNo++;

                    if (count > 0)
                    {
                        listNumIids.Add(sb.Remove(0, 1).ToString());
                    }

                }
                catch (Exception ex)
                {
                    // throw; rethrows the same exception with its original stack after logging, so
                    // the caller sees the error from the API call itself.
                    AppLog.WriteError(ex, "");
                    throw;
                }
            }

            ItemsListGetRequest detailReq = new ItemsListGetRequest();
            // Detail fields are fetched in batches of at most MAX_DETAIL_PAGE_SIZE IDs per call. A
            // failed or refused batch is logged and ends the download with its error, so no list
            // that lacks its items is stored or shown.
            detailReq.Fields = "detail_url,num_iid,title,type,cid,seller_cids,num,valid_thru,list_time,delist_time,price,post_fee,express_fee,ems_fee,freight_payer,has_showcase,approve_status,postage_id,outer_id,sku.properties,sku.price";
            foreach (var item in listNumIids)
            {
                try
                {
                    // The same request object is reused for every batch; only NumIids changes
                    // between calls.
                    detailReq.NumIids = item;
                    ItemsListGetResponse detailRsp = client.Execute<ItemsListGetResponse>(detailReq, FormBase.CurrentTaobaoUserInfo.UserInfo.Session);
                    if (detailRsp.IsError)
                        throw new Exception(detailRsp.ErrMsg);
                    // Batches are appended in the order their IDs were listed; BindTaoBaoItems
                    // sorts the result afterwards.
                    allSaleItems.AddRange(detailRsp.Items);
                }
                catch (Exception ex)
                {
                    AppLog.WriteError(ex, "");
                    throw;
                }
            }
        }

        /// <summary>
        /// 获取所有的仓库中的商品
        /// </summary>
        private void SetInventoryItem()
        {
            ITopClient client =
                   new DefaultTopClient(UrlAddress.TaoBaoTopApiUrl, FormBase.CurrentTaobaoUserInfo.AppKey.ApiKey,
                           FormBase.CurrentTaobaoUserInfo.AppKey.ApiSecrt);

            ItemsInventoryGetRequest req = new ItemsInventoryGetRequest();
            req.Fields = "num_iid";
            req.PageSize = MAX_PAGE_SIZE;
            ItemsInventoryGetResponse rsp = null;
            // The warehouse is listed once per banner, one after another, with one request object
            // whose Banner and then PageNo change between calls.
            string[] banners = new string[] { "regular_shelved", "never_on_shelf", "sold_out", "off_shelf", "for_shelved", "violation_off_shelf" };
            for (int i = 0; i < banners.Length; i++)
            {
                req.Banner = banners[i];
                int pageNo = 1;
                int showCount = 0;
                // Unlike SetItems, itemCount and the ID batches start fresh for each banner, so
                // one banner's total never cuts short the paging of the next.
                itemCount = 0;
                List<string> listNumIids = new List<string>();
                while (true)
                {
                    if (pageNo != 1 && showCount >= itemCount)//当大于或此页大于或等于总页数，是循环推出
                    {
                        break;
                    }
                    try
                    {
                        StringBuilder sb = new StringBuilder();
                        req.PageNo = (long)pageNo;
                        rsp = client.Execute<ItemsInventoryGetResponse>(req, FormBase.CurrentTaobaoUserInfo.UserInfo.Session);
                        if (rsp.IsError)
                            throw new Exception(rsp.ErrMsg);
                        int count = 0;
                        itemCount = rsp.TotalResults;
                        showCount += rsp.Items.Count;
                        foreach (var item in rsp.Items)
                        {
                            count++;
                            sb.AppendFormat(",{0}", item.NumIid);
                            if (count >= MAX_DETAIL_PAGE_SIZE)
                            {
                                listNumIids.Add(sb.Remove(0, 1).ToString());
                                sb.Clear();
                                count = 0;
                            }
                        }
                        pageNo++;

                        if (count > 0)
                        {
                            listNumIids.Add(sb.Remove(0, 1).ToString());
                        }

                    }
                    catch (Exception ex)
                    {
                        AppLog.WriteError(ex, "");
                        throw;
                    }
                }

                // Details for a banner are fetched right after its IDs are listed, before the next
                // banner is paged.
                ItemsListGetRequest detailReq = new ItemsListGetRequest();
                detailReq.Fields = "detail_url,num_iid,title,type,cid,seller_cids,num,valid_thru,list_time,delist_time,price,post_fee,express_fee,ems_fee,freight_payer,has_showcase,approve_status,postage_id,outer_id,sku.properties,sku.price";
                foreach (var item in listNumIids)
                {
                    try
                    {
                        detailReq.NumIids = item;
                        ItemsListGetResponse detailRsp = client.Execute<ItemsListGetResponse>(detailReq, FormBase.CurrentTaobaoUserInfo.UserInfo.Session);
                        if (detailRsp.IsError)
                            throw new Exception(detailRsp.ErrMsg);
                        foreach (var inventoryItem in detailRsp.Items)
                        {
                            bool isExist = false;
                            // On the first banner the list is new, since BindTaoBaoItems emptied
                            // it, so the duplicate search is skipped; on later banners an ID
                            // already held gets this banner appended to its existing entry instead
                            // of a second entry.
                            if (i > 0)
                            {
                                // The lookup scans allInventoryItems from the start for each
                                // detail item.
                                var existing = allInventoryItems.Where(t => t.NumIid == inventoryItem.NumIid).FirstOrDefault();
                                if (existing != null)
                                {
                                    // Banner values stay wrapped in commas: an item found under
                                    // regular_shelved and then sold_out ends up as
                                    // ",regular_shelved,,sold_out,".
                                    existing.Banner = existing.Banner + "," + banners[i] + ",";
                                    isExist = true;
                                }
                            }
                            if (!isExist)
                            {
                                inventoryItem.Banner = "," + banners[i] + ",";
                                allInventoryItems.Add(inventoryItem);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here leaves earlier banners' items in allInventoryItems, but
                        // the rethrow stops BindTaoBaoItems before they are stored or bound.
                        AppLog.WriteError(ex, "");
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// 淘宝商品的入库存
        /// </summary>
        private void TaoBaoItemInsertDB()
        {
            // On-sale items come first, then warehouse items, each converted by GetFromItem; all
            // of them go to the provider in one call tagged with the current user's nick.
            List<TaoBaoItem> insertList = new List<TaoBaoItem>();
            foreach (var item in allSaleItems)
            {
                insertList.Add(GetFromItem(item));
            }
            foreach (var item in allInventoryItems)
            {
                insertList.Add(GetFromItem(item));
            }
            taobaoItemProvider.InsertTaoBaoItems(insertList, FormBase.CurrentTaobaoUserInfo.UserInfo.UserNick);
        }

        /// <summary>
        /// 从TaoBaoItem对象库中转换
        /// </summary>
        public Top.Api.Domain.Item GetFromTaoBaoItem(TaoBaoItem entity)
        {
            // Copies a stored TaoBaoItem row into a new API Item field by field, including the
            // locally kept postage name, category names, nick, member price and edited-field
            // marker.
            Item item = new Item();
            item.ApproveStatus = entity.approve_status;
            item.Banner = entity.banner;
            item.Cid = entity.cid;
            item.DelistTime = entity.delist_time;
            item.DetailUrl = entity.detail_url;
            item.EditFlag = entity.edit_flag;
            item.EmsFee = entity.ems_fee;
            item.ExpressFee = entity.express_fee;
            item.HasShowcase = entity.has_showcase;
            item.FreightPayer =entity.freight_payer;
            item.ListTime = entity.list_time;
            item.Num = entity.num;
            item.NumIid = entity.num_iid;
            item.OuterId = entity.outer_id;
            item.PostageId = entity.postage_id;
            item.PostFee = entity.post_fee;
            item.PostageName = entity.postage_names;
            item.Price = entity.price;
            item.SellerCidNames = entity.seller_cid_names;
            item.SellerCids = entity.seller_cids;
            item.Title = entity.title;
            item.Type = entity.type;
            item.ValidThru = entity.valid_thru;
            item.Nick = entity.taobao_nick;
            // A null member_price becomes 0 on the Item rather than staying empty.
            item.MemberPrice = entity.member_price.HasValue ?entity.member_price.Value:0;
            item.EditedField = entity.edited_Field;
            // Skus are set only when the row has at least one; each takes the parent's num_iid
            // with its own price and properties, and with none the Skus value left by new Item()
            // is kept.
            if (entity.Skus.Count >0)
            {
                item.Skus = entity.Skus.Select(t => new Sku()
                { 
                   NumIid=entity.num_iid,
                   Price = t.price, 
                   Properties = t.properties
                }).ToList();
            }
            return item;
        }
    }
}

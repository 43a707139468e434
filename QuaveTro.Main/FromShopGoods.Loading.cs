/*
 * Loads and binds the data behind a goods screen. Shop items are read from the local database and
 * split by approve status into an on-sale list and an in-stock list. Data packages are fetched
 * from the remote API, stored locally, and shown both as a checked list and as a month tree. Stock
 * goods get their postage and seller category names filled in, and the seller's categories are
 * built into an online tree whose nodes filter the item grid. IniStock reads the packageList that
 * IniPackage fills. Requests carry the session, supplier and user ids held by FormBase.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using QuaveTro.DAL;
using DevExpress.XtraEditors.Repository;
using QuaveTro.Common;
using DevExpress.XtraTreeList.Columns;
using QuaveTro.ApiClient.BeldeVanApi;
using Top.Api;
using DevExpress.Utils;
using QuaveTro.ApiClient.BeldeVanApi.Request;
using Top.Api.Request;
using Top.Api.Response;
using Top.Api.Domain;
using QuaveTro.ApiClient.BeldeVanApi.Domain;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;

namespace QuaveTro.Main
{
    public partial class FromShopGoods : XtraUserControl
    {
        /// <summary>
        /// Copies an API Item into a TaoBaoItem entity field by field and stamps it with the
        /// current Taobao user's nick. Each sku becomes a TaoBaoSkuInfo that keeps only the
        /// properties and price, keyed by the parent item's NumIid.
        /// </summary>
        public TaoBaoItem GetFromItem(Item item)
        {
            TaoBaoItem taobaoItem = new TaoBaoItem {
                approve_status = item.ApproveStatus,
                banner = item.Banner,
                cid = item.Cid,
                delist_time = item.DelistTime,
                detail_url = item.DetailUrl,
                edit_flag = item.EditFlag,
                ems_fee = item.EmsFee,
                express_fee = item.ExpressFee,
                has_showcase = item.HasShowcase,
                freight_payer = item.FreightPayer,
                list_time = item.ListTime,
                num = item.Num,
                num_iid = item.NumIid,
                outer_id = item.OuterId,
                postage_id = item.PostageId,
                post_fee = item.PostFee,
                postage_names = item.PostageName,
                price = item.Price,
                seller_cid_names = item.SellerCidNames,
                seller_cids = item.SellerCids,
                title = item.Title,
                type = item.Type,
                valid_thru = item.ValidThru,
                taobao_nick = FormBase.CurrentTaobaoUserInfo.UserInfo.UserNick,
                member_price = item.MemberPrice,
                edited_Field = item.EditedField
            };
            // When the item has no skus, this assignment is skipped.
            if (item.Skus.Count > 0)
            {
                taobaoItem.Skus = item.Skus.Select<Sku, TaoBaoSkuInfo>(t => new TaoBaoSkuInfo {
                    num_iid = item.NumIid,
                    properties = t.Properties,
                    price = t.Price
                }).ToList<TaoBaoSkuInfo>();
            }
            return taobaoItem;
        }

        /// <summary>
        /// Loads every stored item for the current nick and converts each one with
        /// GetFromTaoBaoItem. Results are appended to allSaleItems or allInventoryItems, so the
        /// lists are not cleared first. The grid is rebound only when at least one on-sale item
        /// exists; otherwise it keeps its previous source.
        /// </summary>
        private void GetItemsFromDB()
        {
            string taoBaoUserName = FormBase.CurrentTaobaoUserInfo.UserInfo.UserNick;
            allTaobaoItems = taobaoItemProvider.GetAllItems(taoBaoUserName);
            // Both queries are deferred, and each ToList below runs its own filter over
            // allTaobaoItems. Items whose status is neither "onsale" nor "instock" land in neither
            // list.
            IQueryable<TaoBaoItem> taobaoItemsOnSale = from t in allTaobaoItems
                                              where t.approve_status == "onsale"
                                              select t;
            IQueryable<TaoBaoItem> taobaoItemStock = from t in allTaobaoItems
                                             where t.approve_status == "instock"
                                             select t;
            foreach (var item in taobaoItemsOnSale.ToList<TaoBaoItem>())
            {
                allSaleItems.Add(GetFromTaoBaoItem(item));
            }
            foreach (var item in taobaoItemStock.ToList<TaoBaoItem>())
            {
                allInventoryItems.Add(GetFromTaoBaoItem(item));
            }
            // Runs only after both lists are filled.
            BindItemLocalInfo();
            if (allSaleItems.Count > 0)
            {
                gridItems.DataSource = allSaleItems;
            }
        }

        /// <summary>
        /// 获取TopAppKey
        /// </summary>
        private void SetTopAppKey()
        {
            // The request is built from the logged-in user's session, supplier id and user id. It
            // is sent with version "1.2", as the other API calls in this class are.
            AppKeyRequest request = new AppKeyRequest {
                Session = FormBase.CurrentUser.UserInfo.Session,
                SupplierId = FormBase.CurrentUser.UserInfo.SupplierId,
                UserId = FormBase.CurrentUser.UserInfo.UserId
            };
            ApiClient.BeldeVanApi.ApiClient client = new ApiClient.BeldeVanApi.ApiClient();
            AppKeyInfo res = client.DoExecute<AppKeyInfo>(request, "1.2");
            // When CheckReLogin reports that a new login is needed, nothing more is done and the
            // AppKey is left unchanged.
            if (!FormBase.CheckReLogin(res))
            {
                // The AppKey is stored only on a "success" result with no application error. Any
                // other outcome is logged with the user and supplier ids, using empty error text
                // when no response came back.
                if ((res != null) && ((res.Result == "success") && string.IsNullOrEmpty(res.ApplicationError)))
                {
                    FormBase.CurrentTaobaoUserInfo.AppKey = res.AppKey;
                }
                else
                {
                    AppLog.WriteError(string.Format("userId:{0},supplier_Id:{1}无法获取AppKey，错误信息：{2}", new object[] { FormBase.CurrentUser.UserInfo.UserId, FormBase.CurrentUser.UserInfo.SupplierId, res != null ? res.ErrorInfo : string.Empty }), "");
                }
            }
        }

        /// <summary>
        /// 获取本地数据包信息
        /// </summary>
        private void IniPackage()
        {
            //调用接口服务先更新最新数据包
            string packageTime = IniHelper.ReadFromIni("downPackgeTime", "downTime");
            // This timestamp is sent as EndTime and, if the packages are stored, written back as
            // the next StartTime. Each request therefore covers only the span since the last
            // successful store.
            string currTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            ApiClient.BeldeVanApi.ApiClient apiClient = new ApiClient.BeldeVanApi.ApiClient();
            PackageListRequest req = new PackageListRequest();
            UserSigninInfo currentUser = FormBase.CurrentUser.UserInfo;
            req.UserId = currentUser.UserId;
            req.Session = currentUser.Session;
            req.SupplierId = currentUser.SupplierId;
            req.StartTime = packageTime;
            req.EndTime = currTime;
            var packageListInfo = apiClient.DoExecute<PackageListInfo>(req, "1.2");
            // A fresh package list is requested for the span from the last download time until
            // now and stored locally; the list below comes from local storage.
            if (FormBase.CheckReLogin(packageListInfo))
            {
                // Returning here also skips filling the checklist and the buttons, and packageList
                // keeps whatever value it had before.
                return;
            }
            // The saved time advances only when the result is "success" and packageInfo.Add
            // returns true; otherwise the next call asks again from the same start. SupplierId
            // must parse as an int.
            if (packageListInfo != null && packageListInfo.Result == "success" && packageInfo.Add(packageListInfo.Packages, int.Parse(currentUser.SupplierId)))
            {
                IniHelper.WriteToIni("downPackgeTime", "downTime", currTime);
            }

            new PackageInfoProvider();
            // The list shown comes from local storage, so packages stored by earlier runs are
            // listed even when this request brings nothing new.
            packageList = packageInfo.GetPackageInfo();
            foreach (Package package in packageList.ToList<Package>())
            {
                // Each entry shows the package file name and carries the package id as a string.
                // btnDown_Click parses that string back into PackageId, and btnUpLoad_Click
                // compares goods against it.
                CheckedListBoxItem cli = new CheckedListBoxItem(package.fileName, package.package_id.Value.ToString());
                this.ckl_package.Items.Add(cli.Description, cli.Value.ToString());
                
            }
            // Download and upload are enabled only when at least one package is stored, and the
            // group caption says so.
            if (packageList.Count<Package>() > 0)
            {
                this.btnDown.Enabled = true;
                this.btnUpLoad.Enabled = true;
                this.groupDown.Text = "有数据包可提供下载";
            }
            else
            {
                this.btnDown.Enabled = false;
                this.btnUpLoad.Enabled = false;
                this.groupDown.Text = "没有数据包可提供下载";
            }

        }

        /// <summary>
        /// 加载数据包
        /// </summary>
        private void IniStock()
        {
            // Collects the distinct months of the stored packages, newest first by month value.
            var query = from a in packageList
                        select new { a.month };

            var monthList = from t in query.Distinct()
                           orderby t.month descending
                           select t;

            // Month nodes hang under the tree's first node, and each package becomes a child of
            // its month node with its id string in Tag.
            TreeListNode rootNode = treeListStock.Nodes[0];
            foreach (var item in monthList.ToList())
            {
                var child = treeListStock.AppendNode(new object[]{ item.month }, rootNode.Id);
                var packagesOfMonth = from mm in packageList.AsEnumerable()
                                 where mm.month == item.month
                                 select new {mm.fileName,package_id = mm.package_id.Value.ToString()};
                foreach (var package in packagesOfMonth.ToList())
                {
                    var packageNode = treeListStock.AppendNode(new object[] { package.fileName}, child.Id);

                    packageNode.Tag = package.package_id;
                }
            }
            // Stock goods are reloaded here, after the tree is built, so the grid below reads the
            // current list.
            goodsInfoListStock = goodsInfoProviderStock.GetGoodsInfo();
            // The grid is filled and the node expanded only when exactly one node is selected.
            if (treeListStock.Selection.Count == 1)
            {
                selectedNodeStock = treeListStock.Selection[0];
                gridControlStock.DataSource = IniStockPostageAndShopCat();
                treeListStock.Selection[0].ExpandAll();

            }
        }


        /// <summary>
        /// 初始化邮费和商家类目信息
        /// </summary>
        private List<Good> IniStockPostageAndShopCat()
        {

            // Goods with delete_flag 1 are excluded. Goods created by GetFromPackageGood carry 0,
            // so they appear here.
            var query = goodsInfoListStock.Where(model => model.delete_flag != 1);
            Postage postage;
            foreach (var goodStock in query.ToList<Good>())
            {
                //根据包邮ID获取该条形记录包邮名称
                if (goodStock.postage_id != null)
                {
                    // postage_id goes through its string form into a long so it can be compared
                    // with PostageId.
                    long postage_id = long.Parse(goodStock.postage_id.ToString());
                    postage = postageList.Where(t => t.PostageId == postage_id).FirstOrDefault();
                    // When no template in postageList matches the id, postage_name keeps whatever
                    // value it already had.
                    if (postage != null && postage_id == postage.PostageId)
                    {
                        goodStock.postage_name = postage.Name; 
                    }
                }
                //according seller_cids to get seller_names
                goodStock.seller_names = GetSellerCidsById(goodStock.seller_cids);
            }
            // Re-runs the deferred filter to produce the list that becomes the grid's data source.
            return query.ToList();
        }

        /// <summary>
        /// 修改包邮
        /// </summary>
        public void ComboBoxStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit editor = sender as ComboBoxEdit;
            // SelectedItem is null when the editor is cleared, which resets the row's template to
            // id 0 with an empty name. Either change is saved at once.
            MyComBoxItem myComBox = editor.SelectedItem as MyComBoxItem;
            // The change applies to the grid's focused row, read through GetRow, and EditFlag 1
            // marks that good as edited.
            Good goods = this.gridViewStock.GetRow(this.gridViewStock.FocusedRowHandle) as Good;

            //set edit flag
            goods.EditFlag = 1;
            if (myComBox == null)
            {
                goods.postage_id = 0;
                goods.postage_name = "";
            }
            else
            {
                // The combo item's Id must be an int string.
                goods.postage_id = int.Parse(myComBox.Id);
                goods.postage_name = myComBox.Name;
            }
            DBProvider.Instance.SaveChanges();
        }

        /// <summary>
        /// 请求测试
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            PackageRequest whReq;
            ApiClient.BeldeVanApi.ApiClient client;
            // Each checked package is requested and saved on its own.
            foreach (CheckedListBoxItem item in this.ckl_package.CheckedItems)
            {
                whReq = new PackageRequest();
                whReq.UserId = FormBase.CurrentUser.UserInfo.UserId;
                whReq.SupplierId = FormBase.CurrentUser.UserInfo.SupplierId;
                whReq.Session = FormBase.CurrentUser.UserInfo.Session;
                
                whReq.PackageId = int.Parse(item.Value.ToString());
                // A failed download is logged and named to the user, and the loop moves on to the
                // next checked package.
                try
                {
                    client = new ApiClient.BeldeVanApi.ApiClient();
                    // Goods are looked up in the store by outer_id, and a good that is already
                    // present is neither added nor updated.
                    foreach (PackageGood packageGood in client.DoExecute(whReq, "1.2").Goods)
                    {
                        // A good already in the store (outer_id is the key) is kept as it is.
                        if (!DBProvider.Instance.Goods.Any(good => good.outer_id == packageGood.outer_id))
                        {
                            // The new good records which package it came from, and btnUpLoad_Click
                            // selects goods by that id.
                            DBProvider.Instance.Goods.AddObject(GetFromPackageGood(packageGood, whReq.PackageId));
                        }
                    }
                    // Saving once per package means packages processed earlier stay saved even if
                    // a later one fails.
                    DBProvider.Instance.SaveChanges();
                }
                catch (Exception ex)
                {
                    AppLog.WriteError(ex, "");
                    FormBase.ShowMessageBox(item.Description + " 下载失败");
                }

            }


        }

        /// <summary>
        /// Maps a downloaded package good onto a new Good entity. It tags the good with the package
        /// id and sets delete_flag to 0, which keeps it visible in the stock grid.
        /// </summary>
        public Good GetFromPackageGood(PackageGood good, int packageId)
        {
            return new Good
            {
                outer_id = good.outer_id,
                title = good.title,
                price = good.price,
                member_price = good.member_price,
                num = good.num,
                seller_cids = good.seller_cids,
                type = good.type,
                stuff_status = good.stuff_status,
                list_time = good.list_time,
                desc = good.desc,
                props = good.props,
                image = good.image,
                cid = good.cid,
                freight_payer = good.freight_payer,
                approve_status = good.approve_status,
                location_state = good.location_state,
                location_city = good.location_city,
                post_fee = good.post_fee,
                express_fee = good.express_fee,
                ems_fee = good.ems_fee,
                sale_props = good.sale_props,
                property_alias = good.property_alias,
                input_pids = good.input_pids,
                input_str = good.input_str,
                package_id = packageId,
                delete_flag = 0
            };
        }

        private void btnUpLoad_Click(object sender, EventArgs e)
        {
            // Checked packages are downloaded first, so the upload also includes goods that just
            // arrived.
            btnDown_Click(sender, e);
            List<string> packageIds = this.ckl_package.CheckedItems.Select(item => item.Value.ToString()).ToList();
            // All stored goods are loaded into memory and filtered by comparing package_id as a
            // string with the checked values. This selects every good of those packages, including
            // ones kept from earlier downloads.
            UpLoadGoods(DBProvider.Instance.Goods.ToList().Where(good => packageIds.Contains(good.package_id.ToString())).ToList());
        }

        /// <summary>
        /// 获取指定卖家下面的所有服务模板
        /// </summary>
        /// <returns>服务模板</returns>
        public List<Postage> GetPostage()
        {
            // Uses the app key and secret that SetTopAppKey stored, together with the Taobao
            // user's session.
            ITopClient client = new DefaultTopClient(UrlAddress.TaoBaoTopApiUrl, FormBase.CurrentTaobaoUserInfo.AppKey.ApiKey, FormBase.CurrentTaobaoUserInfo.AppKey.ApiSecrt);
            PostagesGetRequest req = new PostagesGetRequest();
            // Only these fields are requested, so other properties of each returned Postage are
            // not filled.
            req.Fields = "postage_id,name,post_price,post_increase,express_price,express_increase,ems_price,ems_increase,postage_mode.id,postage_mode.type,postage_mode.dests,postage_mode.price";
            PostagesGetResponse response = client.Execute(req, FormBase.CurrentTaobaoUserInfo.UserInfo.Session);
            // Returns the Postages list straight from the response.
            return response.Postages;
        }

        /// <summary>
        /// 获取卖家所有类目
        /// </summary>
        public List<SellerCat> GetSellerCateList()
        {
            ITopClient client = new DefaultTopClient(UrlAddress.TaoBaoTopApiUrl, FormBase.CurrentTaobaoUserInfo.AppKey.ApiKey, FormBase.CurrentTaobaoUserInfo.AppKey.ApiSecrt);
            SellercatsListGetRequest req = new SellercatsListGetRequest();
            //傳入userNick
            req.Nick = FormBase.CurrentTaobaoUserInfo.UserInfo.UserNick;
            SellercatsListGetResponse response = client.Execute(req, FormBase.CurrentTaobaoUserInfo.UserInfo.Session);
            return response.SellerCats;
        }

        /// <summary>
        /// 商家分类管理
        /// </summary>
        private void IniOnlineTree()
        {
            // Top-level categories have ParentCid 0. They go under the tree's first node, each
            // with its direct children beneath it and Cid in Tag; deeper levels are not added.
            var parentCat = from t in sellerCatList
                            where t.ParentCid == 0
                            select t;
            TreeListNode rootNode = treeListOnLine.Nodes[0];
            TreeListNode child;
            foreach (var item in parentCat.ToList<SellerCat>())
            {
                child = treeListOnLine.AppendNode(new object[]{ item.Name }, rootNode.Id);
                child.Tag = item.Cid;

                var childCats = from t in sellerCatList
                                where t.ParentCid == item.Cid
                                select t;
                foreach (var element in childCats.ToList<SellerCat>())
                {
                    var childCatNode = treeListOnLine.AppendNode(new object[] { element.Name}, child.Id);
                    childCatNode.Tag = element.Cid;
                }
            }
            // The tree is expanded only when at least one top-level category exists.
            if (parentCat.Count<SellerCat>() > 0)
            {
                rootNode.ExpandAll();
            }
        }

        private void treeListOnLine_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            BindOnlineGoodsGrid(e.Node);
        }

        /// <summary>
        /// 根据节点内容显示商品信息
        /// </summary>
        /// <param name="node">节点信息</param>
        private void BindOnlineGoodsGrid(TreeListNode node)
        {
            if (node != null && node.Tag != null)
            {
                // A tagged node is a seller category. SellerCids must be wrapped in commas: Tag 12
                // matches ",5,12," but not ",112,".
                this.gridItems.DataSource = allSaleItems.Where(t => (!string.IsNullOrEmpty(t.SellerCids)) && t.SellerCids.Contains("," + node.Tag.ToString() + ",")).ToList();
                return;
            }
            // Untagged nodes are fixed captions, and a caption that matches no case leaves the
            // grid with an empty list.
            string nodetext = node.GetValue(0).ToString();
            List<Item> itemList = new List<Item>();
            switch (nodetext)
            {
                case "出售中的宝贝":
                    itemList = allSaleItems;
                    break;
                case "线上仓库中的宝贝":
                    itemList = allInventoryItems;
                    break;
                case "所有等待上架的宝贝":
                    // Banner holds comma-wrapped flags, so each state is matched by its name
                    // between commas.
                    itemList = allInventoryItems.Where(t => t.Banner.Contains(",for_shelved,")).ToList();
                    break;
                case "我下架的宝贝":
                    itemList = allInventoryItems.Where(t => t.Banner.Contains(",off_shelf,")).ToList();
                    break;
                case "定时上架的宝贝":
                    itemList = allInventoryItems.Where(t => t.Banner.Contains(",regular_shelved,")).ToList();
                    break;
                case "从未上架的宝贝":
                    itemList = allInventoryItems.Where(t => t.Banner.Contains(",never_on_shelf,")).ToList();
                    break;
                case "全部卖完的宝贝":
                    itemList = allInventoryItems.Where(t => t.Banner.Contains(",sold_out,")).ToList();
                    break;
                case "违规的宝贝":
                    itemList = allInventoryItems.Where(t => t.Banner.Contains(",violation_off_shelf,")).ToList();
                    break;
                case "名称重复的宝贝":
                    itemList = GetNameRepeat();
                    break;
                case "查询结果":
                    itemList = GetSearchGoodResult();
                    break;
                case "宝贝检测结果":
                    // Only on-sale items whose EditFlag equals "unSearched" are listed.
                    itemList = allSaleItems.Where(t => t.EditFlag == "unSearched").ToList();
                    break;

            }
            this.gridItems.DataSource = itemList;
        }

        /// <summary>
        /// 获取条件查询结果
        /// </summary>
        private List<Item> GetSearchGoodResult()
        {
            // searchCategory and searchKeyWords pick the list and the title keyword. Contains here
            // is an ordinal, case-sensitive match.
            if (searchCategory == "线上仓库中的宝贝")
            {
                //搜索标题符合关键词的宝贝
                return allInventoryItems.Where(t => t.Title.Contains(searchKeyWords)).ToList();
            }
            else
            {
                return allSaleItems.Where(t => t.Title.Contains(searchKeyWords)).ToList();
            }
            
        }

        /// <summary>
        /// 获取宝贝名称相同的宝贝
        /// </summary>
        private List<Item> GetNameRepeat()
        {
            List<Item> repeatedItems = new List<Item>();

            // On-sale and in-stock items are grouped together by exact title. With titles A, B, A,
            // both A items are returned and B is dropped.
            IEnumerable<Item> allItems = allSaleItems.Concat(allInventoryItems);
            var repeatedGroups = from a in allItems
                     group a by a.Title into b
                     where b.Count() > 1
                     select b;
            foreach (var i in repeatedGroups.ToList())
            {
                // Items that share a title are added one after another, so duplicates sit together
                // in the grid.
                foreach (var j in i.ToList())
                {
                    repeatedItems.Add(j);
                }
            }

            return repeatedItems;
        }

        private void ckl_package_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Selecting an entry flips its check state, so clicking a row toggles it without
            // hitting the checkbox.
            CheckedListBoxItem cli = (CheckedListBoxItem)this.ckl_package.SelectedItem;
            if (cli.CheckState == CheckState.Checked)
            {
                cli.CheckState = CheckState.Unchecked;
            }
            else
            {
                cli.CheckState = CheckState.Checked;
            }
        }
    }
}

/*
 * Runs one online operation on each item in turn once the form is shown, and lists each result in
 * the grid, which is bound to the same items. Mode "onlineDel" deletes each item through the TOP
 * API, and any other mode sends the update built by GetUpdateRequest. A success clears the item's
 * edit mark, adds its NumIid to processNumIids and mirrors the change in the local store, either
 * deleting the row or clearing its edit_flag. A failure shows the API error and marks the item
 * red. OK is enabled only after every item has been tried, so the caller reads processNumIids
 * after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuaveTro.Common;
using QuaveTro.DAL;
using Top.Api;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;

namespace QuaveTro.Main
{
    /// <summary>
    /// 上传("onlineuUpload")或删除("onlineDel")选中的线上宝贝，逐个显示结果
    /// </summary>
    public partial class FormUpload : FormBase
    {
        /// <summary>
        /// 处理成功的宝贝 NumIid，格式 ",id1,id2,"
        /// </summary>
        public string processNumIids = ",";
        /// <summary>
        /// Only "onlineDel" is tested for; any other value takes the upload path.
        /// </summary>
        private string mode;
        private List<Item> items;
        private TaoBaoItemProvider taobaoItemProvider = new TaoBaoItemProvider();

        public FormUpload(string mode, List<Item> items)
        {
            InitializeComponent();
            this.mode = mode;
            this.items = items;
            this.Text = mode == "onlineDel" ? "删除宝贝" : "上传宝贝";
            this.gridUpload.DataSource = items;
        }

        private void FormUpload_Shown(object sender, EventArgs e)
        {
            ITopClient client = new DefaultTopClient(UrlAddress.TaoBaoTopApiUrl, CurrentTaobaoUserInfo.AppKey.ApiKey, CurrentTaobaoUserInfo.AppKey.ApiSecrt);
            string session = CurrentTaobaoUserInfo.UserInfo.Session;
            foreach (Item item in this.items)
            {
                // The calls run one at a time on the UI thread, and the cast gives both branches
                // the common TopResponse type.
                TopResponse response = this.mode == "onlineDel" ? (TopResponse)client.Execute(new ItemDeleteRequest { NumIid = item.NumIid }, session) : client.Execute(GetUpdateRequest(item), session);
                if (response.IsError)
                {
                    item.UploadStatus = "失败：" + response.ErrMsg;
                    item.EditFlag = EditFlag.Red.ToLocalString();
                }
                else
                {
                    item.UploadStatus = "成功";
                    item.EditFlag = string.Empty;
                    // With items 11 and 22 both successful the string becomes ",11,22,", so a
                    // caller can search for ",11," without also matching 111.
                    this.processNumIids += item.NumIid + ",";
                    if (this.mode == "onlineDel")
                    {
                        taobaoItemProvider.DeleteItem(item.NumIid);
                    }
                    else
                    {
                        taobaoItemProvider.GetTaoBaoItemByNumIid(item.NumIid).edit_flag = string.Empty;
                        taobaoItemProvider.Update();
                    }
                }
                this.gridViewUpload.RefreshData();
                // Pumps pending messages so the refreshed row is painted before the next blocking
                // call.
                Application.DoEvents();
            }
            this.btn_ok.Enabled = true;
        }

        /// <summary>
        /// 宝贝的本地修改；修改过一口价(EditedField 为 "price")的宝贝，所有规格改为统一价
        /// </summary>
        private ItemUpdateRequest GetUpdateRequest(Item item)
        {
            ItemUpdateRequest request = new ItemUpdateRequest
            {
                NumIid = item.NumIid,
                Title = item.Title,
                Price = item.Price,
                SellerCids = item.SellerCids,
                PostageId = item.PostageId,
                FreightPayer = item.FreightPayer,
                HasShowcase = item.HasShowcase,
                ListTime = item.ListTime,
                ApproveStatus = item.ApproveStatus
            };
            if (item.EditedField == "price")
            {
                // Given SKU properties "p1" and "p2" and a price of 9.9, this gives
                // "p1=9.9|p2=9.9"; with no SKUs it gives an empty string, and if Skus is null,
                // Select throws.
                request.SkuPrices = string.Join("|", item.Skus.Select(sku => sku.Properties + "=" + item.Price));
            }
            return request;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}

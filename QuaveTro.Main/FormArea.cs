/*
 * A dialog with two modes. In "area" mode it fills a combo with the area names from
 * AreaInfoProvider. In any other mode it lists FromShopGoods.sellerCatList as checkable shop
 * categories. The current value preselects entries. On OK the result is written to public fields,
 * which the caller reads once ShowDialog returns OK.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using QuaveTro.DAL;
using Top.Api.Domain;

namespace QuaveTro.Main
{
    /// <summary>
    /// 选择店铺类目("sellercids")或所在地区("area")
    /// </summary>
    public partial class FormArea : FormBase
    {
        /// <summary>
        /// 选中的店铺类目 id，格式 ",id1,id2,"
        /// </summary>
        public StringBuilder sbCids = new StringBuilder();
        /// <summary>
        /// 选中的店铺类目名称，逗号分隔
        /// </summary>
        public StringBuilder sbNames = new StringBuilder();
        /// <summary>
        /// The chosen area name, set only in "area" mode.
        /// </summary>
        public string selectArea = string.Empty;
        /// <summary>
        /// Any value other than "area" is treated as category mode.
        /// </summary>
        private string mode;

        public FormArea(string mode, string current)
        {
            InitializeComponent();
            this.mode = mode;
            if (mode == "area")
            {
                this.Text = "所在地区";
                this.ckl_cats.Visible = false;
                int index = 0;
                foreach (Area area in new AreaInfoProvider().GetAreaInfo().ToList())
                {
                    this.cmb_area.Properties.Items.Add(area.name);
                    if (area.name == current)
                    {
                        // If several areas share the name, the last one matched stays selected.
                        this.cmb_area.SelectedIndex = index;
                    }
                    index++;
                }
            }
            else
            {
                this.cmb_area.Visible = false;
                // Items are added in list order, so Items[i] matches sellerCatList[i].
                for (int i = 0; i < FromShopGoods.sellerCatList.Count; i++)
                {
                    SellerCat cat = FromShopGoods.sellerCatList[i];
                    this.ckl_cats.Items.Add(cat.Cid.ToString(), cat.Name);
                    // Matching with the commas around the id means ",34," does not match id 3. A
                    // null current checks nothing.
                    if ((current ?? "").Contains("," + cat.Cid + ","))
                    {
                        this.ckl_cats.Items[i].CheckState = CheckState.Checked;
                    }
                }
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (this.mode == "area")
            {
                // The text editor is disabled, so this is a listed name or empty.
                this.selectArea = this.cmb_area.Text;
            }
            else
            {
                foreach (CheckedListBoxItem item in this.ckl_cats.CheckedItems)
                {
                    // Checking ids 12 and 34 gives ",12,34" here, and ",12,34," after the closing
                    // comma; sbNames becomes their names joined by commas.
                    this.sbCids.Append("," + item.Value);
                    this.sbNames.Append((this.sbNames.Length > 0 ? "," : "") + item.Description);
                }
                // With nothing checked both builders stay empty.
                if (this.sbCids.Length > 0)
                {
                    this.sbCids.Append(",");
                }
            }
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}

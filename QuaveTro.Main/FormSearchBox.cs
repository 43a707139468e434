/*
 * Dialog that asks for a search scope and keywords: a scope of "online" offers the two online
 * lists, and any other value offers the two local ones. After an OK result the caller reads
 * KeyWords and Category.
 */
using System;
using System.Windows.Forms;

namespace QuaveTro.Main
{
    /// <summary>
    /// 查询宝贝："online" 线上宝贝，"stock" 仓库宝贝
    /// </summary>
    public partial class FormSearchBox : FormBase
    {
        public string KeyWords { get; set; }
        public string Category { get; set; }

        public FormSearchBox(string scope)
        {
            InitializeComponent();
            if (scope == "online")
            {
                this.cmb_category.Properties.Items.AddRange(new object[] { "出售中的宝贝", "线上仓库中的宝贝" });
            }
            else
            {
                this.cmb_category.Properties.Items.AddRange(new object[] { "未上传至店铺的宝贝", "回收站" });
            }
            this.cmb_category.SelectedIndex = 0;
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            this.KeyWords = this.txt_keywords.Text;
            // Category holds the shown text of the chosen entry, not its index.
            this.Category = this.cmb_category.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}

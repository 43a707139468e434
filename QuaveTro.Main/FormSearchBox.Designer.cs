namespace QuaveTro.Main
{
    partial class FormSearchBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lab_category = new DevExpress.XtraEditors.LabelControl();
            this.cmb_category = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lab_keywords = new DevExpress.XtraEditors.LabelControl();
            this.txt_keywords = new DevExpress.XtraEditors.TextEdit();
            this.btn_search = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_category.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_keywords.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_category
            // 
            this.lab_category.Location = new System.Drawing.Point(20, 23);
            this.lab_category.Name = "lab_category";
            this.lab_category.Size = new System.Drawing.Size(60, 14);
            this.lab_category.TabIndex = 0;
            this.lab_category.Text = "查询范围：";
            // 
            // cmb_category
            // 
            this.cmb_category.Location = new System.Drawing.Point(90, 20);
            this.cmb_category.Name = "cmb_category";
            this.cmb_category.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_category.Size = new System.Drawing.Size(180, 20);
            this.cmb_category.TabIndex = 1;
            // 
            // lab_keywords
            // 
            this.lab_keywords.Location = new System.Drawing.Point(20, 55);
            this.lab_keywords.Name = "lab_keywords";
            this.lab_keywords.Size = new System.Drawing.Size(60, 14);
            this.lab_keywords.TabIndex = 2;
            this.lab_keywords.Text = "宝贝名称：";
            // 
            // txt_keywords
            // 
            this.txt_keywords.Location = new System.Drawing.Point(90, 52);
            this.txt_keywords.Name = "txt_keywords";
            this.txt_keywords.Size = new System.Drawing.Size(180, 20);
            this.txt_keywords.TabIndex = 3;
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(195, 88);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(75, 23);
            this.btn_search.TabIndex = 4;
            this.btn_search.Text = "查 询";
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // FormSearchBox
            // 
            this.AcceptButton = this.btn_search;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 125);
            this.Controls.Add(this.btn_search);
            this.Controls.Add(this.txt_keywords);
            this.Controls.Add(this.lab_keywords);
            this.Controls.Add(this.cmb_category);
            this.Controls.Add(this.lab_category);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSearchBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查询宝贝";
            ((System.ComponentModel.ISupportInitialize)(this.cmb_category.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_keywords.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lab_category;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_category;
        private DevExpress.XtraEditors.LabelControl lab_keywords;
        private DevExpress.XtraEditors.TextEdit txt_keywords;
        private DevExpress.XtraEditors.SimpleButton btn_search;
    }
}

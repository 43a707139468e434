namespace QuaveTro.Main
{
    partial class FormArea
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
            this.ckl_cats = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.cmb_area = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btn_ok = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ckl_cats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_area.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckl_cats
            // 
            this.ckl_cats.Location = new System.Drawing.Point(12, 12);
            this.ckl_cats.Name = "ckl_cats";
            this.ckl_cats.Size = new System.Drawing.Size(260, 200);
            this.ckl_cats.TabIndex = 0;
            // 
            // cmb_area
            // 
            this.cmb_area.Location = new System.Drawing.Point(12, 12);
            this.cmb_area.Name = "cmb_area";
            this.cmb_area.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_area.Size = new System.Drawing.Size(260, 20);
            this.cmb_area.TabIndex = 1;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(197, 222);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // FormArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 257);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.cmb_area);
            this.Controls.Add(this.ckl_cats);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormArea";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "店铺类目";
            ((System.ComponentModel.ISupportInitialize)(this.ckl_cats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_area.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.CheckedListBoxControl ckl_cats;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_area;
        private DevExpress.XtraEditors.SimpleButton btn_ok;
    }
}

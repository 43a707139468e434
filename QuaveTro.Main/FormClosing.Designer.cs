namespace QuaveTro.Main
{
    partial class FormClosing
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
            this.ck_close = new DevExpress.XtraEditors.CheckEdit();
            this.btn_min = new DevExpress.XtraEditors.SimpleButton();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.lab_tip = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ck_close.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ck_close
            // 
            this.ck_close.EditValue = true;
            this.ck_close.Location = new System.Drawing.Point(45, 44);
            this.ck_close.Name = "ck_close";
            this.ck_close.Properties.Caption = "下次不再提示";
            this.ck_close.Size = new System.Drawing.Size(222, 19);
            this.ck_close.TabIndex = 0;
            // 
            // btn_min
            // 
            this.btn_min.Location = new System.Drawing.Point(47, 81);
            this.btn_min.Name = "btn_min";
            this.btn_min.Size = new System.Drawing.Size(75, 23);
            this.btn_min.TabIndex = 1;
            this.btn_min.Text = "最小化";
            this.btn_min.Click += new System.EventHandler(this.btn_min_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(148, 81);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 2;
            this.btn_close.Text = "退出程序";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // lab_tip
            // 
            this.lab_tip.Location = new System.Drawing.Point(47, 21);
            this.lab_tip.Name = "lab_tip";
            this.lab_tip.Size = new System.Drawing.Size(192, 14);
            this.lab_tip.TabIndex = 4;
            this.lab_tip.Text = "您要将程序最小化到任务栏区域吗？";
            // 
            // FormClosing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 123);
            this.Controls.Add(this.lab_tip);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_min);
            this.Controls.Add(this.ck_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormClosing";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关闭提示";
            ((System.ComponentModel.ISupportInitialize)(this.ck_close.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.CheckEdit ck_close;
        private DevExpress.XtraEditors.SimpleButton btn_min;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.LabelControl lab_tip;
    }
}

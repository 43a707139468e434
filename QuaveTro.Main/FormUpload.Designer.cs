namespace QuaveTro.Main
{
    partial class FormUpload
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
            this.gridUpload = new DevExpress.XtraGrid.GridControl();
            this.gridViewUpload = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_title = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_ok = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridUpload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUpload)).BeginInit();
            this.SuspendLayout();
            // 
            // gridUpload
            // 
            this.gridUpload.Location = new System.Drawing.Point(12, 12);
            this.gridUpload.MainView = this.gridViewUpload;
            this.gridUpload.Name = "gridUpload";
            this.gridUpload.Size = new System.Drawing.Size(460, 250);
            this.gridUpload.TabIndex = 0;
            this.gridUpload.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewUpload});
            // 
            // gridViewUpload
            // 
            this.gridViewUpload.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_title,
            this.col_status});
            this.gridViewUpload.GridControl = this.gridUpload;
            this.gridViewUpload.Name = "gridViewUpload";
            this.gridViewUpload.OptionsBehavior.Editable = false;
            this.gridViewUpload.OptionsView.ShowGroupPanel = false;
            // 
            // col_title
            // 
            this.col_title.Caption = "宝贝名称";
            this.col_title.FieldName = "Title";
            this.col_title.Name = "col_title";
            this.col_title.Visible = true;
            this.col_title.VisibleIndex = 0;
            this.col_title.Width = 300;
            // 
            // col_status
            // 
            this.col_status.Caption = "结果";
            this.col_status.FieldName = "UploadStatus";
            this.col_status.Name = "col_status";
            this.col_status.Visible = true;
            this.col_status.VisibleIndex = 1;
            this.col_status.Width = 140;
            // 
            // btn_ok
            // 
            this.btn_ok.Enabled = false;
            this.btn_ok.Location = new System.Drawing.Point(397, 272);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // FormUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 305);
            this.ControlBox = false;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.gridUpload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormUpload";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.FormUpload_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridUpload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUpload)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridUpload;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUpload;
        private DevExpress.XtraGrid.Columns.GridColumn col_title;
        private DevExpress.XtraGrid.Columns.GridColumn col_status;
        private DevExpress.XtraEditors.SimpleButton btn_ok;
    }
}

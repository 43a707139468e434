namespace QuaveTro.Main
{
    partial class FormWaiting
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
            this.lab_text = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lab_text
            // 
            this.lab_text.Location = new System.Drawing.Point(30, 33);
            this.lab_text.Name = "lab_text";
            this.lab_text.Size = new System.Drawing.Size(240, 14);
            this.lab_text.TabIndex = 0;
            // 
            // FormWaiting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.Controls.Add(this.lab_text);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormWaiting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuaveTro";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lab_text;
    }
}

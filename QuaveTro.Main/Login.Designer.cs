namespace QuaveTro.Main
{
    partial class Login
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chk_autoLogin = new DevExpress.XtraEditors.CheckEdit();
            this.btn_Login = new DevExpress.XtraEditors.SimpleButton();
            this.lab_Register = new DevExpress.XtraEditors.LabelControl();
            this.lab_Forget_Password = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.txt_Password = new DevExpress.XtraEditors.TextEdit();
            this.cmb_Email = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lab_tip = new DevExpress.XtraEditors.LabelControl();
            this.chk_rem_pwd = new DevExpress.XtraEditors.CheckEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.randImage = new DevExpress.XtraEditors.PictureEdit();
            this.txt_rand_value = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chk_autoLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_rem_pwd.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.randImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_rand_value.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(24, 70);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(59, 14);
            this.labelControl1.TabIndex = 100;
            this.labelControl1.Text = "E-mail地址:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(55, 107);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 14);
            this.labelControl2.TabIndex = 101;
            this.labelControl2.Text = "密码:";
            // 
            // chk_autoLogin
            // 
            this.chk_autoLogin.Location = new System.Drawing.Point(140, 7);
            this.chk_autoLogin.Name = "chk_autoLogin";
            this.chk_autoLogin.Properties.Caption = "自动登录";
            this.chk_autoLogin.Size = new System.Drawing.Size(75, 19);
            this.chk_autoLogin.TabIndex = 11;
            this.chk_autoLogin.Tag = "auto_login";
            this.chk_autoLogin.CheckedChanged += new System.EventHandler(this.Checked_Value_Changed);
            // 
            // btn_Login
            // 
            this.btn_Login.Location = new System.Drawing.Point(142, 36);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new System.Drawing.Size(75, 23);
            this.btn_Login.TabIndex = 21;
            this.btn_Login.Text = "登 录";
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // lab_Register
            // 
            this.lab_Register.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.lab_Register.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_Register.Location = new System.Drawing.Point(251, 77);
            this.lab_Register.Name = "lab_Register";
            this.lab_Register.Size = new System.Drawing.Size(48, 14);
            this.lab_Register.TabIndex = 31;
            this.lab_Register.Text = "申请帐号";
            this.lab_Register.Click += new System.EventHandler(this.lab_Register_Click);
            // 
            // lab_Forget_Password
            // 
            this.lab_Forget_Password.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.lab_Forget_Password.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_Forget_Password.Location = new System.Drawing.Point(251, 107);
            this.lab_Forget_Password.Name = "lab_Forget_Password";
            this.lab_Forget_Password.Size = new System.Drawing.Size(54, 14);
            this.lab_Forget_Password.TabIndex = 32;
            this.lab_Forget_Password.Text = "忘记密码?";
            this.lab_Forget_Password.Click += new System.EventHandler(this.lab_Forget_Password_Click);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::QuaveTro.Main.Properties.Resources.zhuazhua;
            this.pictureEdit1.Location = new System.Drawing.Point(-1, -2);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Size = new System.Drawing.Size(329, 59);
            this.pictureEdit1.TabIndex = 10;
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(100, 104);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.Properties.PasswordChar = '*';
            this.txt_Password.ShowToolTips = false;
            this.txt_Password.Size = new System.Drawing.Size(145, 21);
            this.txt_Password.TabIndex = 2;
            this.txt_Password.TextChanged += new System.EventHandler(this.txt_Password_TextChanged);
            this.txt_Password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Password_KeyPress);
            // 
            // cmb_Email
            // 
            this.cmb_Email.Location = new System.Drawing.Point(100, 70);
            this.cmb_Email.Name = "cmb_Email";
            this.cmb_Email.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_Email.Size = new System.Drawing.Size(145, 21);
            this.cmb_Email.TabIndex = 1;
            this.cmb_Email.TextChanged += new System.EventHandler(this.cmb_Email_TextChanged);
            this.cmb_Email.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Email_KeyPress);
            // 
            // lab_tip
            // 
            this.lab_tip.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lab_tip.Location = new System.Drawing.Point(0, 42);
            this.lab_tip.Name = "lab_tip";
            this.lab_tip.Size = new System.Drawing.Size(0, 13);
            this.lab_tip.TabIndex = 102;
            // 
            // chk_rem_pwd
            // 
            this.chk_rem_pwd.EditValue = true;
            this.chk_rem_pwd.Location = new System.Drawing.Point(23, 7);
            this.chk_rem_pwd.Name = "chk_rem_pwd";
            this.chk_rem_pwd.Properties.Caption = "记住密码";
            this.chk_rem_pwd.Size = new System.Drawing.Size(75, 19);
            this.chk_rem_pwd.TabIndex = 10;
            this.chk_rem_pwd.Tag = "remember_pwd";
            this.chk_rem_pwd.CheckedChanged += new System.EventHandler(this.Checked_Value_Changed);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lab_tip);
            this.panel1.Controls.Add(this.chk_rem_pwd);
            this.panel1.Controls.Add(this.chk_autoLogin);
            this.panel1.Controls.Add(this.btn_Login);
            this.panel1.Location = new System.Drawing.Point(30, 130);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(275, 68);
            this.panel1.TabIndex = 103;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelControl4);
            this.panel2.Controls.Add(this.randImage);
            this.panel2.Controls.Add(this.txt_rand_value);
            this.panel2.Controls.Add(this.labelControl3);
            this.panel2.Location = new System.Drawing.Point(10, 130);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 1);
            this.panel2.TabIndex = 104;
            this.panel2.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.labelControl4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl4.Location = new System.Drawing.Point(221, 11);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(42, 14);
            this.labelControl4.TabIndex = 105;
            this.labelControl4.Text = "看不清?";
            this.labelControl4.Click += new System.EventHandler(this.labelControl4_Click);
            // 
            // randImage
            // 
            this.randImage.Location = new System.Drawing.Point(170, 8);
            this.randImage.Name = "randImage";
            this.randImage.Size = new System.Drawing.Size(45, 21);
            this.randImage.TabIndex = 2;
            // 
            // txt_rand_value
            // 
            this.txt_rand_value.Location = new System.Drawing.Point(70, 8);
            this.txt_rand_value.Name = "txt_rand_value";
            this.txt_rand_value.Size = new System.Drawing.Size(94, 21);
            this.txt_rand_value.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(40, 14);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "验证码:";
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 201);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmb_Email);
            this.Controls.Add(this.txt_Password);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.lab_Forget_Password);
            this.Controls.Add(this.lab_Register);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Login_Load);
            this.Shown += new System.EventHandler(this.Login_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.chk_autoLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_rem_pwd.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.randImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_rand_value.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chk_autoLogin;
        private DevExpress.XtraEditors.SimpleButton btn_Login;
        private DevExpress.XtraEditors.LabelControl lab_Register;
        private DevExpress.XtraEditors.LabelControl lab_Forget_Password;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.TextEdit txt_Password;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_Email;
        private DevExpress.XtraEditors.LabelControl lab_tip;
        private DevExpress.XtraEditors.CheckEdit chk_rem_pwd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.PictureEdit randImage;
        private DevExpress.XtraEditors.TextEdit txt_rand_value;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}

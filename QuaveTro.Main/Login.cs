/*
 * Shows a sign-in form whose e-mail list and saved passwords come from locally stored user records
 * loaded once at construction. Selecting an e-mail restores that user's remember-password and
 * auto-login choices, and auto-login can submit the form at once. LoginEvent checks the inputs and
 * an optional captcha, then ProcessLogin sends a sign-in request on a delegate call while the UI
 * thread waits. On success the result goes to CurrentUser, the user's choices are saved, and the
 * form closes with OK. Failed attempts are counted per e-mail, and a count above 3 shows the
 * captcha panel the next time either text box changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuaveTro.DAL;
using QuaveTro.Common;
using QuaveTro.ApiClient;
using QuaveTro.ApiClient.BeldeVanApi;
using QuaveTro.ApiClient.BeldeVanApi.Request;
using QuaveTro.ApiClient.BeldeVanApi.Domain;

namespace QuaveTro.Main
{
    public partial class Login : FormBase
    {
        /// <summary>
        /// Kept as a field because ProcessLogin calls UpdateLog on the same provider after a
        /// successful sign-in.
        /// </summary>
        private UserInfoProvider provider;
        /// <summary>
        /// Queried once in BindUserInfo; Login_Load lists it and cmb_Email_TextChanged searches it
        /// by exact e-mail text.
        /// </summary>
        private IQueryable<UserInfo> userList;

        /// <summary>
        /// Set through the out parameter of ChangeVerification each time a new captcha image is
        /// drawn; LoginEvent compares the trimmed input to it with ordinal string equality.
        /// </summary>
        private string checkCode = string.Empty;
        /// <summary>
        /// Set by the second constructor before BindUserInfo runs, so it becomes the first combo
        /// item, ahead of stored users.
        /// </summary>
        public string paramUserEmail = string.Empty;

        /// <summary>
        /// Failure counts keyed by the trimmed e-mail sent in the request; they last only as long
        /// as this form instance. For example, after four failures the count is 4, which is above
        /// 3, so the captcha panel appears.
        /// </summary>
        private Dictionary<string, int> userLoginFail = new Dictionary<string, int>();

        public Login()
        {
            AppLog.WriteLog(String.Format("[Test]登录窗体初始化Login开始，时间:{0} 毫秒数:{1}", DateTime.Now.ToLongTimeString(), AppPerformance.GetMilliseconds()), "");
            InitializeComponent();
            BindUserInfo();
            AppLog.WriteLog(String.Format("[Test]登录窗体初始化Login结束，时间:{0} 毫秒数:{1}", DateTime.Now.ToLongTimeString(), AppPerformance.GetMilliseconds()), "");
        }
        private void RenameZhuaZhua()
        {
            try
            {
                string sPathDesktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop).ToString() + @"\抓抓2.0.lnk";
                if (System.IO.File.Exists(sPathDesktop))
                {
                    string newFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop).ToString() + @"\抓抓.lnk";
                    System.IO.File.Move(sPathDesktop, newFileName);
                }

            }
            catch (Exception ex)
            {
                AppLog.WriteError(ex, "");
            }
        }
        /// <summary>
        /// The e-mail is assigned before BindUserInfo because that method reads it to seed the
        /// combo box.
        /// </summary>
        public Login(string userEmail)
        {
            AppLog.WriteLog(String.Format("[Test]登录窗体初始化Login_userEmail开始，时间:{0} 毫秒数:{1}", DateTime.Now.ToLongTimeString(), AppPerformance.GetMilliseconds()), "");
            this.paramUserEmail = userEmail;
            InitializeComponent();
            BindUserInfo();
            AppLog.WriteLog(String.Format("[Test]登录窗体初始化Login_userEmail结束，时间:{0} 毫秒数:{1}", DateTime.Now.ToLongTimeString(), AppPerformance.GetMilliseconds()), "");
        }

        #region "交互事件"
        /// <summary>
        /// On OK the new account's e-mail is put at the top of the list and selected, which refills
        /// the fields through cmb_Email_TextChanged.
        /// </summary>
        private void lab_Register_Click(object sender, EventArgs e)
        {
            FormEditUserInfo frmRegister = new FormEditUserInfo(UrlAddress.RegisterUrl, "register", "");
            if (frmRegister.ShowDialog() == DialogResult.OK)
            {
                string userEmailName = frmRegister.GetEmailForLogin();
                if (!string.IsNullOrWhiteSpace(userEmailName))
                {
                    InsertEmailList(userEmailName);
                }
            }

            frmRegister.Dispose();
        }
        /// <summary>
        /// Inserting at index 0 and selecting it changes the combo text, so cmb_Email_TextChanged
        /// resets the password and check boxes for this e-mail.
        /// </summary>
        private void InsertEmailList(string email)
        {
            cmb_Email.Properties.Items.Insert(0, email);
            cmb_Email.SelectedIndex = 0;
        }
        private void lab_Forget_Password_Click(object sender, EventArgs e)
        {
            FormEditUserInfo frmForget = new FormEditUserInfo(UrlAddress.ForgetPwdUrl, "forgetpwd", "");
            frmForget.ShowDialog();
            frmForget.Dispose();
        }
        #endregion

        #region "自定义事件"

        /// <summary>
        /// 加载用户信息
        /// </summary>
        private void BindUserInfo()
        {
            if (this.paramUserEmail.Length > 0)
            {
                cmb_Email.Properties.Items.Add(this.paramUserEmail); //ucShopInfo 点击去登录，触发此处。
            }

            provider = new UserInfoProvider();
            // Int32.MaxValue is passed as the count, so no limit is placed on how many stored
            // users are returned.
            userList = provider.GetLastUserInfoList(Int32.MaxValue);
        }
        private void Login_Load(object sender, EventArgs e)
        {
            AppLog.WriteLog(String.Format("[Test]登录窗体初始化Login_Load开始，时间:{0} 毫秒数:{1}", DateTime.Now.ToLongTimeString(), AppPerformance.GetMilliseconds()), "");
            // Stored e-mails are appended after any paramUserEmail item already added by
            // BindUserInfo.
            foreach (var userInfo in userList.ToList())
            {
                cmb_Email.Properties.Items.Add(userInfo.EmailName);
            }

            // Selecting the first item fills the password and check boxes through
            // cmb_Email_TextChanged, so auto-login can start here, during Load and before the form
            // is shown.
            cmb_Email.SelectedIndex = 0;
            AppLog.WriteLog(String.Format("[Test]登录窗体初始化Login_Load结束，时间:{0} 毫秒数:{1}", DateTime.Now.ToLongTimeString(), AppPerformance.GetMilliseconds()), "");
        }

        /// <summary>
        /// Resets to defaults first (remember on, auto off, empty password), so an e-mail with no
        /// stored record keeps those values, then applies the stored record if one matches.
        /// </summary>
        private void cmb_Email_TextChanged(object sender, EventArgs e)
        {
            chk_rem_pwd.Checked = true;
            chk_autoLogin.Checked = false;
            txt_Password.Text = string.Empty;
            lab_tip_clear();

            UserInfo userInfo = userList.Where(t => t.EmailName == cmb_Email.Text).FirstOrDefault();
            if (userInfo != null)
            {
                if (userInfo.IsRememberPassword != null)
                {
                    // Restoring false here also clears auto-login through Checked_Value_Changed.
                    chk_rem_pwd.Checked = userInfo.IsRememberPassword.Value;
                    if (chk_rem_pwd.Checked)
                    {
                        txt_Password.Text = userInfo.Password;
                    }
                }
                if (userInfo.IsAutoLogin != null)
                {
                    // Restoring true forces remember-password on through Checked_Value_Changed.
                    chk_autoLogin.Checked = userInfo.IsAutoLogin.Value;
                    if (chk_autoLogin.Checked)
                    {
                        // A value of "1" suppresses the automatic submit; LoginEvent writes "0"
                        // back on the next attempt that gets past the empty-field check.
                        string isfromoff = IniHelper.GetIsFromOff();//1：灰度时代码；0：正常客户端抓单；
                        if (isfromoff != "1")
                        {
                            btn_Login_Click(sender, e);
                        }
                    }
                }
            }

            //自动登录的情况下，防止登录失败，无验证码
            if (!string.IsNullOrWhiteSpace(txt_Password.Text))
            {
                // Runs the captcha threshold check only when a password was filled in.
                ValidUserFailureCount();
            }
        }

        private void btn_Login_Click(object sender, EventArgs e)
        {
            LoginEvent();
        }
        /// <summary>
        /// Runs the form checks, then the remote call; on failure it draws a new captcha and counts
        /// the failure, and on success it sets DialogResult to OK, which closes the form.
        /// </summary>
        private void LoginEvent()
        {
            #region  页面检查
            // Checked before the captcha and before the flag reset, so an empty submit changes no
            // state except clearing the password.
            if (cmb_Email.Text.Length == 0 || txt_Password.Text.Length == 0)
            {
                lab_tip.Text = "用户名和密码不能为空";
                lab_tip.ForeColor = Color.Red;
                txt_Password.Text = string.Empty;
                return;
            }
            IniHelper.SetIsFromOff("0"); //还原值。
            // The captcha is required only while its panel is visible and an image has been drawn;
            // each rejection draws a new code.
            if (panel2.Visible && randImage.Image != null)
            {
                string rand = txt_rand_value.Text.Trim();
                if (rand.Length == 0)
                {
                    lab_tip.Text = "验证码不能为空";
                    lab_tip.ForeColor = Color.Red;
                    ChangeVerification();
                    return;
                }

                if (rand != checkCode)
                {
                    txt_rand_value.Text = string.Empty;
                    lab_tip.Text = "验证码输入错误";
                    lab_tip.ForeColor = Color.Red;
                    ChangeVerification();
                    return;
                }
            }
            #endregion

            #region 调用远程服务
            // The button caption doubles as a busy flag: while it reads anything other than the
            // idle caption, a second call returns here. ProcessLogin restores the caption on each
            // of its paths, and the nested retry after account binding relies on that.
            if (btn_Login.Text != "登 录") return;
            btn_Login.Text = "登录中";
            lab_tip.Text = "正在登录中...";
            // Lets the new caption and tip repaint before the UI thread waits on the remote call.
            Application.DoEvents();

            string username = cmb_Email.Text.Trim();
            string password = txt_Password.Text;
            string version = "1.0.1";

            SigninRequest request = new SigninRequest();
            request.User = username;
            request.Password = password;
            request.Version = version;
            request.ReturnDataFormat = "xml";

            Boolean isSuccess = ProcessLogin(request);
            if (!isSuccess)
            {
                ChangeVerification();

                if (userLoginFail.ContainsKey(request.User))
                {
                    userLoginFail[request.User] = userLoginFail[request.User] + 1;
                }
                else
                {
                    userLoginFail.Add(request.User, 1);
                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
            #endregion
        }

        /// <summary>
        /// Runs on the delegate's worker thread. A CheckReLogin hit returns null, and ProcessLogin
        /// reports that as the timeout message.
        /// </summary>
        private SigninInfo ValidUser(SigninRequest request)
        {
            ApiClient.BeldeVanApi.ApiClient api = new ApiClient.BeldeVanApi.ApiClient();
            SigninInfo result = api.DoExecute<SigninInfo>(request, "1.0");
            if (CheckReLogin(result))
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Starts ValidUser through BeginInvoke and loops until IsCompleted is true. EndInvoke
        /// rethrows any exception from ValidUser, and the catch block handles it.
        /// </summary>
        private Boolean ProcessLogin(SigninRequest request)
        {
            try
            {
                Func<SigninRequest, SigninInfo> work = ValidUser;
                IAsyncResult asyncResult = work.BeginInvoke(request, null, null);
                while (!asyncResult.IsCompleted)
                {
                    lab_tip.Text = "正在登录中...";
                }
                SigninInfo result = work.EndInvoke(asyncResult);
                btn_Login.Text = "登 录";
                // Only a Result of "success" reaches the status branches; among them, only status
                // "0x001" returns true.
                if (result != null && result.Result == "success")
                {
                    if (result.UserInfo.Status == "0x001")
                    {
                        lab_tip.Text = "登录成功";
                        CurrentUser = result;

                        //登陆成功之后，根据选项保存用户信息
                        Boolean IsRememberPassword = chk_rem_pwd.Checked;
                        Boolean IsAutoLogin = chk_autoLogin.Checked;
                        // Saves the password and both check-box states as they are at the moment
                        // of success, for the next cmb_Email_TextChanged.
                        provider.UpdateLog(request.User, request.Password, IsRememberPassword, IsAutoLogin);
                        //登录成功
                        return true;
                    }
                    else if (result.UserInfo.Status == "0x003")
                    {
                        ShowMessageBox("您的用户未绑定供应商，请先绑定 :)");

                        string url = string.Format(UrlAddress.BindFenXiaoWangUrl, result.UserInfo.UserId, result.UserInfo.Session);

                        FormEditUserInfo frmUnbind = new FormEditUserInfo(url, "unbind", "");
                        lab_tip.Text = string.Empty;
                        if (frmUnbind.ShowDialog() == DialogResult.OK)
                        {
                            LoginEvent();
                        }

                        frmUnbind.Dispose();
                    }
                    else
                    {
                        lab_tip.Text = string.Empty;
                        ShowMessageBox(result.GetStatus() + " 请重新登录");
                        var errStr = string.Format("{0}登录失败，版本号:{1}，结果：{2}，失败原因：{3}", request.User, request.Version, result.Result, result.Msg + result.GetStatus());
                        AppLog.WriteLog(errStr, "");

                    }
                    return false;
                }
                else
                {
                    // A null result gets the timeout text; a non-null result whose Result is not
                    // "success" shows its ErrorInfo instead.
                    string tip = "登录超时，稍后请重新登录";
                    if (result != null)
                    {
                        tip = "登录失败，" + result.ErrorInfo + "，请重新登录";
                    }

                    ShowMessageBox(tip);
                    var errStr = string.Format("{0}登录失败，版本号{1}", request.User, request.Version);
                    AppLog.WriteLog(errStr, "");
                    return false;
                }
            }
            catch (System.Exception e)
            {
                XtraMessageBox.Show(e.Message, "温馨提示");
                // The caption has to be restored here because the exception skipped the reset
                // after EndInvoke.
                btn_Login.Text = "登 录";
                lab_tip.Text = "登录失败，稍后再试";
                AppLog.WriteError(e, "");
                return false;
            }
        }

        delegate void UpdateLabel(string text);
        private void UpdateLabelControl(string text)
        {
            this.lab_tip.Text = text;
        }

        private void cmb_Email_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the next control instead of submitting.
            if (e.KeyChar == '\r') SendKeys.Send("{Tab}");
        }

        private void txt_Password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the password box submits the form.
            if (e.KeyChar == '\r') btn_Login_Click(sender, e);
        }

        private void txt_Password_TextChanged(object sender, EventArgs e)
        {
            lab_tip_clear();
            // Each password edit checks the failure count again, so the captcha panel appears or
            // hides while the user types.
            ValidUserFailureCount();
        }

        private void lab_tip_clear()
        {
            lab_tip.Text = string.Empty;
            lab_tip.ForeColor = Color.Black;
        }

        private void labelControl4_Click(object sender, EventArgs e)
        {
            ChangeVerification();
        }

        private void ChangeVerification()
        {
            Image image = ImageHelper.GenerateRandomImage(4, out checkCode);
            randImage.Image = image;
        }

        /// <summary>
        /// The early return keeps repeated calls from redrawing the captcha on every keystroke. The
        /// form grows from 228 to 270 pixels high, and panel1 moves down from y 130 to 167, which
        /// leaves room for the 36-pixel-high panel2 placed at y 130.
        /// </summary>
        private void ShowVerificationPanel()
        {
            if (panel2.Visible) return;
            this.Size = new Size(335, 270);
            panel1.Location = new Point(30, 167);
            panel2.Size = new Size(275, 36);
            panel2.Location = new Point(30, 130);
            ChangeVerification();
            panel2.Visible = true;

        }
        /// <summary>
        /// Restores the layout that ShowVerificationPanel changed; panel2 keeps its enlarged size
        /// but stays hidden.
        /// </summary>
        private void HideVerificationPanel()
        {
            if (!panel2.Visible) return;
            panel2.Visible = false;
            panel1.Location = new Point(30, 130);
            this.Size = new Size(335, 228);
        }

        private void ValidUserFailureCount()
        {
            // Looks up the count by the untrimmed combo text; only a count above 3 shows the
            // panel.
            if (userLoginFail.ContainsKey(cmb_Email.Text) && userLoginFail[cmb_Email.Text] > 3)
            {
                ShowVerificationPanel();
            }
            else
            {
                HideVerificationPanel();
            }
        }

        private void Login_Shown(object sender, EventArgs e)
        {
            // TopMost is true from the designer so the form opens in front of other windows, then
            // it is cleared so the form does not stay above them.
            TopMost = false;
            Focus();
            if (!cmb_Email.Focused)
            {
                cmb_Email.Focus();
            }
        }

        #endregion

        #region "复选框事件"
        /// <summary>
        /// Tells the two boxes apart by Tag and keeps the rule that auto-login implies
        /// remember-password. The two cases cannot loop: clearing auto-login and checking
        /// remember-password each fall into cases that change nothing further.
        /// </summary>
        private void Checked_Value_Changed(object sender, EventArgs e)
        {
            CheckEdit ctrl = sender as CheckEdit;
            switch (ctrl.Tag.ToString())
            {
                case "remember_pwd":
                    if (!ctrl.Checked)
                    {//取消记住密码，则必须取消自动登录;
                        chk_autoLogin.Checked = false;
                    }
                    break;
                case "auto_login":
                    if (ctrl.Checked)
                    {//勾自动登录，则必须勾记住密码;
                        chk_rem_pwd.Checked = true;
                    }
                    break;
                default: break;
            }
        }
        #endregion
    }
}

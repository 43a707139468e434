/*
 * Hosts a WebBrowser dialog whose size, title and first navigation are picked by the editObj
 * string, and hands itself to page script through ObjectForScripting so pages can call the public
 * FX_ methods to close the dialog, pass back a login email, open further windows or force a
 * re-login. Some paths post a form body built from the signed-in user: an API request, an order
 * request, or data from script sent on to a modal FormNewIE. The loading label covers the browser
 * until a DocumentCompleted handler or a matching Navigating event swaps them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuaveTro.Common;
using DevExpress.XtraEditors;
using System.Diagnostics;
using System.Runtime.InteropServices;

using System.Timers;

namespace QuaveTro.Main
{
    [ComVisible(true)]
    public partial class FormEditUserInfo : XtraForm
    {

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetParent(int hWndChild, IntPtr hWndNewParent);
        Stopwatch watch = new Stopwatch();
        #region 成员\方法

        /// <summary>
        /// Set by FX_Login from page script and read by the caller through GetEmailForLogin once
        /// the dialog returns OK.
        /// </summary>
        string emailForLogin = "";
        /// <summary>
        /// Limits the automatic re-post in webBrowser1_Navigating to one try per dialog instance;
        /// nothing resets it.
        /// </summary>
        bool autoLoginPostedAgain = false;

        /// <summary>
        /// editObj picks size and title, and an unmatched value keeps the designer's size and
        /// title; value is used only by the order path.
        /// </summary>
        public FormEditUserInfo(string url, string editObj, string value="")
        {
            InitializeComponent();
            // The check box is shown again only in the guide case below.
            checkEdit1.Visible = false;
            switch (editObj)
            {
                case "editpassword":
                    this.Size = new Size(500, 260);
                    this.Text = "修改密码";
                    break;
                case "userinfo":
                    this.Size = new Size(500, 540);
                    this.Text = "个人信息";
                    break;
                case "register":
                    this.Size = new Size(520, 455);
                    this.Text = "申请帐号";
                    break;
                case "forgetpwd":
                    this.Size = new Size(520, 300);
                    this.Text = "忘记密码";
                    break;
                case "userprotocol":
                    this.Size = new Size(510, 350);
                    this.Text = "抓抓用户协议";
                    break;
                case "taobaologin":
                    this.Size = new Size(900, 600);
                    this.Text = "淘宝帐号登录";
                    break;
                case "jdlogin":
                    this.Size = new Size(900, 600);
                    this.Text = "京东帐号登录";
                    break;
                case "MatrixTb":
                    this.Size = new Size(900, 600);
                    this.Text = "淘宝帐号登录";
                    break;
                //文字向导
                case "guide":
                    this.Size = new Size(900, 600);
                    this.Text = "抓抓向导";
                    this.checkEdit1.Visible = true;
                    break;
                //抓抓下单
                case "order":
                    this.Size = new Size(960, 600);
                    this.Text = "下单页面";
                    this.webBrowser1.ScrollBarsEnabled = false;
                    break;
                //订单分销绑定外部信息
                case "unbind":
                    this.Size = new Size(520, 350);
                    this.Text = "用户绑定上游供应商";
                    break;
            
            }
            // The browser stays hidden behind the full-size loading label until a page finishes
            // loading or a login page starts loading.
            this.webBrowser1.Visible = false;
            this.labelControl1.Dock = DockStyle.Fill;
            this.labelControl1.Visible = true;
            // bool.Parse throws on any stored text other than True or False, so the ini value must
            // be what checkEdit1_CheckedChanged writes; setting Checked here raises that handler,
            // which writes the same value back.
            string checkValue=QuaveTro.Common.IniHelper.ReadFromIni("guide", "guideshow");
            if (!string.IsNullOrEmpty(checkValue))
            {
                this.checkEdit1.Checked = bool.Parse(checkValue);
            }
            // url is ignored by the first branch and by the order branch, which navigate to fixed
            // UrlAddress addresses instead.
            if (editObj == "taobaologin")
            {
                this.taobaoLogin();
            }else if(editObj=="jdlogin")
            {
                this.jdLogin(url);
            }else if(editObj=="MatrixTb")
            {
                this.MatrixTbLogin(url);
            }else if(editObj=="order")
            {
                this.Order(value);
            }
            else
            {
                this.webBrowser1.Url = new Uri(url);
            }
            Ini();
        }

        /// <summary>
        /// Makes this form the page's window.external object, which with ComVisible on the class
        /// lets script call the public FX_ methods.
        /// </summary>
        private void Ini()
        {
           
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.ObjectForScripting = this;
        }

        

        /// <summary>
        /// Builds a request from FormBase.CurrentUser, serializes it with GetParaBytes and posts it
        /// as a form-encoded body; the response is checked in webBrowser1_DocumentCompleted.
        /// webBrowser1_Navigating calls this again for the one re-post.
        /// </summary>
        private void taobaoLogin()
        {
            ApiClient.BeldeVanApi.Request.ThirdPartyLoginRequest request = new ApiClient.BeldeVanApi.Request.ThirdPartyLoginRequest();

            ApiClient.BeldeVanApi.Domain.UserSigninInfo user = QuaveTro.Main.FormBase.CurrentUser.UserInfo;
            request.UserId = user.UserId;
            request.Type = "taobao";
            request.ZhuaType = "new_fast";
            request.SupplierId = user.SupplierId;
            request.Session = user.Session;
            ApiClient.BeldeVanApi.ApiClient apiClient = new ApiClient.BeldeVanApi.ApiClient();
            byte[] postBytes = apiClient.GetParaBytes(request, "1.2");
            // CR LF ends the header line in the header string that Navigate takes.
            string headers = "Content-Type: application/x-www-form-urlencoded" + Convert.ToChar(13) + Convert.ToChar(10);
            this.webBrowser1.Navigate(UrlAddress.BeldeVanApiUrl, "", postBytes, headers);
        }

        /// <summary>
        /// Shows the browser at once and adds a second DocumentCompleted handler beside the
        /// designer one; when a loaded URL contains either callback path, the dialog closes two
        /// seconds later.
        /// </summary>
        private void jdLogin(string url)
        {
            this.labelControl1.Visible = false;
            this.webBrowser1.Visible = true;
            this.webBrowser1.Url = new Uri(url);
            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(delegate(object sender, WebBrowserDocumentCompletedEventArgs e)
            {
                string url_s = e.Url.ToString();
                if (url_s.IndexOf("www.matrix.vendor.example/index.php/plugins/login/login.spirit_jd.php/callback/node_type/spirit_jd") > -1
                    || url_s.IndexOf("sws.sandbox.example/index.php/plugins/login/login.spirit_jd.php/callback/node_type/spirit_jd") > -1)
                {
                    // Elapsed runs off the UI thread, hence the BeginInvoke below; each matching
                    // page load starts its own timer.
                    System.Timers.Timer timer_sign = new System.Timers.Timer(2000);
                    timer_sign.Elapsed += new System.Timers.ElapsedEventHandler(delegate(object theObject, ElapsedEventArgs theEvent)
                    {
                        // One tick: the timer goes, and a form that is closed already is left alone.
                        timer_sign.Dispose();
                        if (this.IsDisposed)
                            return;
                        this.BeginInvoke(new Action(() =>
                        {
                            this.Close();
                        }));
                    });
                    timer_sign.Start();
                }
            });
        }

        /// <summary>
        /// Same flow as jdLogin, but the page body must also contain the success text before the
        /// timed close starts.
        /// </summary>
        private void MatrixTbLogin(string url)
        {
            this.labelControl1.Visible = false;
            this.webBrowser1.Visible = true;
            this.webBrowser1.Url = new Uri(url);
            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(delegate(object sender, WebBrowserDocumentCompletedEventArgs e)
            {
                string url_s = e.Url.ToString();
                if ((url_s.IndexOf("www.matrix.vendor.example/index.php/plugins/login/login.taobao.php/callback/node_type/taobao") > -1
                    || url_s.IndexOf("sws.sandbox.example/index.php/plugins/login/login.taobao.php/callback/node_type/taobao") > -1)
                    && webBrowser1.Document.Body.InnerText.IndexOf("登陆成功") > -1 )
                {
                    System.Timers.Timer timer_sign = new System.Timers.Timer(2000);
                    timer_sign.Elapsed += new System.Timers.ElapsedEventHandler(delegate(object theObject, ElapsedEventArgs theEvent)
                    {
                        // One tick: the timer goes, and a form that is closed already is left alone.
                        timer_sign.Dispose();
                        if (this.IsDisposed)
                            return;
                        this.BeginInvoke(new Action(() =>
                        {
                            this.Close();
                        }));
                    });
                    timer_sign.Start();
                }
            });
        }

        /// <summary>
        /// Sends user id, session and value as the u, s and o fields of a UTF-8 form body; value
        /// goes in as given.
        /// </summary>
        private void Order(string value)
        {
            ApiClient.BeldeVanApi.Domain.UserSigninInfo user = FormBase.CurrentUser.UserInfo;
            string post_string = string.Format(@"u={0}&s={1}&o={2}", user.UserId, user.Session, value);
            string headers = "Content-Type: application/x-www-form-urlencoded" + Convert.ToChar(13) + Convert.ToChar(10);
            byte[] postBytes = System.Text.Encoding.UTF8.GetBytes(post_string);
            this.webBrowser1.Navigate(UrlAddress.OrderUrl, "", postBytes, headers);
        }

        /// <summary>
        /// Signature used to run CreateNewIE on the UI thread through Invoke.
        /// </summary>
        private delegate void CreateIE(string url, byte[] postData, string vHeader);//创建对象返回的格式

        #region FX_PostToNewWindow

        /// <summary>
        /// Called from page script; an exception while opening the window is shown in a message box
        /// with its stack trace instead of reaching the script.
        /// </summary>
        public void FX_PostToNewWindow(string url, string postData, string type = "post")
        {

            string URL = "";
            SHDocVw.InternetExplorer ie = null;
            try
            {
                NewMethodCreateIE(url, postData, type);

            }
            catch (Exception e)
            {
                FormBase.ShowMessageBox(URL + "   " + e.Message + "   " + e.StackTrace);
                if (ie != null)
                    ie.Quit();
                ie = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Only type "post" sets the header and, for non-empty postData, a UTF-8 body; any other
        /// type opens the URL with a null body and an empty header. Invoke blocks until CreateNewIE
        /// returns, which is after the modal FormNewIE closes.
        /// </summary>
        private void NewMethodCreateIE(string url, string postData, string type = "post")
        {
            string head = string.Empty;
            byte[] post = null;
            if (type.Equals("post"))
            {
                head = "Content-Type: application/x-www-form-urlencoded" + Convert.ToChar(13) + Convert.ToChar(10);
                if (!string.IsNullOrEmpty(postData))
                {
                    post = Encoding.UTF8.GetBytes(postData);
                }

                this.Invoke(new CreateIE(CreateNewIE), url, post, head);
            }
            else
            {
                this.Invoke(new CreateIE(CreateNewIE), url, post, head);
            }
        }





        //开启一个新的IE窗口

        private void CreateNewIE(string url, byte[] vPost, string vHeaders)
        {

            FormNewIE ie = new FormNewIE(url, vPost, vHeaders);
            ie.ShowDialog();


        }

        #endregion

        #region FX_CloseDialog

        /// <summary>
        /// Cancel tells the caller that the page closed the dialog without a result.
        /// </summary>
        public void FX_CloseDialog()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        public void FX_ShowMessage(string msg, int no)
        {


            XtraMessageBox.Show(msg, "温馨提示");


        }

       

        public void FX_ShowLoginForm()
        {
            this.Close();
        }

        public void FX_CloseRefresh()
        {
            this.Close();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it; the email stays readable through
        /// GetEmailForLogin afterwards.
        /// </summary>
        public void FX_Login(string email)
        {
            this.emailForLogin = email;
            this.DialogResult = DialogResult.OK;
        }

        public string GetEmailForLogin()
        {
            return this.emailForLogin;
        }

        #endregion 

        /// <summary>
        /// An empty url falls back to the user protocol address; the nested dialog is modal and is
        /// disposed once it closes.
        /// </summary>
        public void FX_OpenWindow(string url, string title, int width, int height)
        {
            if (url.Length == 0)
            {
                url = UrlAddress.UserProtocolUrl;
            }
            FormEditUserInfo dlg = new FormEditUserInfo(url, "userprotocol");
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// Hides this dialog while FormBase.ReLogin runs, then closes it.
        /// </summary>
        public void FX_ReLoginZhuaZhua(string message)
        {
            this.Hide();
            FormBase.ReLogin(message);
            this.Close();
        }

        /// <summary>
        /// Runs for every completed document. An API response with the failure text forces a
        /// re-login; a callback URL has its page text parsed as JSON into
        /// FormBase.CurrentTaobaoUserInfo and closes the dialog; any other page is only logged. The
        /// label is then swapped for the browser in each case.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if ((e.Url.AbsoluteUri).StartsWith(UrlAddress.BeldeVanApiUrl))
            {
                // Document.All[0] is the first element of the page, the root, so its InnerText
                // holds the whole response text.
                string result = webBrowser1.Document.All[0].InnerText;
                if (result.Contains("登陆失败"))
                {
                    this.Hide();
                    FormBase.ReLogin("您的帐户在其他地方已登录，请重新登录");
                    this.Close();

                }
            }
            // Both sides are lowered, so this match ignores case, unlike the StartsWith check
            // above.
            if ((e.Url.AbsoluteUri).ToLower().StartsWith(UrlAddress.TaoBaoLoginCallBackUrl.ToLower()))
            {
                QuaveTro.Common.AppLog.WriteLog("\r\n比较成功:" + (e.Url.AbsoluteUri).ToLower() + " 和 " + UrlAddress.TaoBaoLoginCallBackUrl.ToLower(), "");
                QuaveTro.Common.AppLog.WriteLog("\r\n调试结果是有callbackAddress:" + ((e.Url.AbsoluteUri).ToLower().Contains("callbackAddress".ToLower())).ToString(), "");
                string result = webBrowser1.Document.All[0].InnerText;
                ApiClient.Parse.JsonParser<ApiClient.BeldeVanApi.Domain.ThirdPartyLoginInfo> oJsonParser = new ApiClient.Parse.JsonParser<ApiClient.BeldeVanApi.Domain.ThirdPartyLoginInfo>();
                ApiClient.BeldeVanApi.Domain.ThirdPartyLoginInfo loginInfo = oJsonParser.Parse(result);

                FormBase.CurrentTaobaoUserInfo = loginInfo;
                this.Close();
            }
            else {
                QuaveTro.Common.AppLog.WriteLog("\r\n比较失败:" + (e.Url.AbsoluteUri).ToLower() + " 和 " + UrlAddress.TaoBaoLoginCallBackUrl.ToLower(), "");
                QuaveTro.Common.AppLog.WriteLog("\r\n调试结果是有callbackAddress:" + ((e.Url.AbsoluteUri).ToLower().Contains("callbackAddress".ToLower())).ToString(), "");
            }
            this.labelControl1.Visible = false;
            this.webBrowser1.Visible = true;
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // Stores "True" or "False", the form that bool.Parse in the constructor reads back.
            QuaveTro.Common.IniHelper.WriteToIni("guide", "guideshow", checkEdit1.Checked.ToString());
        }

        /// <summary>
        /// A login page shows the address box and fits the browser under it at a fixed height of
        /// 546 pixels; the failure URL branch cancels that navigation and posts the sign-in again.
        /// </summary>
        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.AbsoluteUri.Contains("login.taobao.com"))
            { 
                txtUrl.Visible = true;
                txtUrl.Width = 900;
                txtUrl.Text = e.Url.AbsoluteUri;
                webBrowser1.Location = new Point(0, 22); 
                webBrowser1.Dock = DockStyle.Bottom;
                webBrowser1.Width = this.Width;
                webBrowser1.Height = 546;
                this.labelControl1.Visible = false;
                this.webBrowser1.Visible = true;
                
            }
            else if (e.Url.AbsoluteUri.StartsWith(UrlAddress.WWAutoLoginFailureUrl) && !autoLoginPostedAgain)
            {
                // The sign-in is posted again once; a second failure shows its page.
                e.Cancel = true;
                autoLoginPostedAgain = true;
                taobaoLogin();
            }
        }

        #endregion
    }
}

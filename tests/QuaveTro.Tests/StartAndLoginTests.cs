/*
 * xUnit tests that drive the desktop program's splash, login form, main window closing and Taobao
 * session through its real forms. Private fields and event handlers are reached by reflection
 * through TestSupport. Every modal form a step raises is caught and answered by Dialogs, which
 * records what appeared so tests can assert the exact sequence. Static FormBase user state is
 * cleared before each test, and ini settings changed through SetIni are written back to their
 * earlier values when the test is disposed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using QuaveTro.ApiClient.BeldeVanApi.Domain;
using QuaveTro.ApiClient.BeldeVanApi.Request;
using QuaveTro.ApiClient.Parse;
using QuaveTro.Common;
using QuaveTro.DAL;
using QuaveTro.Main;
using Top.Api;
using Top.Api.Request;
using Xunit;
using static QuaveTro.Tests.TestSupport;

namespace QuaveTro.Tests
{
    public class StartAndLoginTests : IDisposable
    {
        /// <summary>
        /// The refusal text expected after a wrong password. It is shared by the refused-sign-in
        /// theory and the captcha test, which both compare whole message lists against it.
        /// </summary>
        const string WrongPassword = "登录失败，帐号或密码错误，请重新登录";
        /// <summary>
        /// Maps "section/key" to the value the ini held before this test first changed it. Dispose
        /// writes these back.
        /// </summary>
        readonly Dictionary<string, string> ini = new Dictionary<string, string>();

        /// <summary>
        /// xUnit builds a new instance for every test, but FormBase's signed-in user and Taobao
        /// info are static. Clearing them here keeps a sign-in from one test from leaking into the
        /// next.
        /// </summary>
        public StartAndLoginTests()
        {
            FormBase.CurrentUser = null;
            FormBase.CurrentTaobaoUserInfo = null;
        }

        public void Dispose()
        {
            // The stored key is split back into section (key[0]) and key (key[1]) for each saved
            // original.
            foreach (var pair in ini)
            {
                string[] key = pair.Key.Split('/');
                IniHelper.WriteToIni(key[0], key[1], pair.Value);
            }
        }

        /// <summary>
        /// The original value is captured only on the first change of a key. Two calls in one test,
        /// say IsClose to "0" then "1", still restore the value from before the test.
        /// </summary>
        void SetIni(string section, string key, string value)
        {
            if (!ini.ContainsKey(section + "/" + key))
                ini[section + "/" + key] = IniHelper.ReadFromIni(section, key);
            IniHelper.WriteToIni(section, key, value);
        }

        /// <summary>Runs action answering every modal form: message boxes are closed (their text recorded), other forms are recorded by title and handed to answer.</summary>
        static List<string> Dialogs(Action action, Action<Form> answer = null)
        {
            // Texts and titles are collected in the order the forms appeared; tests compare this
            // list against an exact expected sequence.
            var seen = new List<string>();
            bool busy = false;
            WithDialogs<Form>(action, form =>
            {
                // The busy flag makes the handler return at once for any form it receives while
                // still handling another. An example is a message box raised by the sign-in that
                // SignInWith triggers. Only the outer form is then recorded and answered.
                if (busy)
                    return;
                busy = true;
                try
                {
                    // A message box is recognised by its runtime type name, and its text is read
                    // from the private msgbox_text field.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        seen.Add(Field<string>(form, "msgbox_text"));
                        form.Close();
                    }
                    else
                    {
                        seen.Add(form.Text);
                        // answer may be left null only when message boxes alone are expected. Any
                        // other form would then call through a null delegate.
                        answer(form);
                    }
                }
                finally
                {
                    busy = false;
                }
            });
            return seen;
        }

        static Login ShowLogin()
        {
            // The form is shown modelessly so a test can set its fields and call its handlers
            // directly. The caller owns and disposes it.
            Login login = new Login();
            login.Show();
            return login;
        }

        static void Fill(Login login, string email, string password)
        {
            Field<ComboBoxEdit>(login, "cmb_Email").Text = email;
            Field<TextEdit>(login, "txt_Password").Text = password;
        }

        static List<string> Click(Login login)
        {
            // No answer delegate is passed, so this suits clicks that should raise only message
            // boxes. The returned list holds their texts.
            return Dialogs(() => Call(login, "btn_Login_Click", login, EventArgs.Empty));
        }

        static void SignInWith(Form form)
        {
            // Used as the answer for a login form a test does not drive itself. It signs in with
            // the shared test account, and message boxes raised meanwhile are left alone by
            // Dialogs' busy flag.
            Login login = (Login)form;
            Fill(login, Email, Password);
            Call(login, "btn_Login_Click", login, EventArgs.Empty);
        }

        static UserInfo Row(string email)
        {
            // int.MaxValue as the limit reads every stored account. Null means the address has
            // never been saved.
            return new UserInfoProvider().GetLastUserInfoList(int.MaxValue).ToList().FirstOrDefault(u => u.EmailName == email);
        }

        static string Tip(Login login)
        {
            return Field<LabelControl>(login, "lab_tip").Text;
        }

        [Fact]
        public void Start_SplashGivesWayToLogin_CancelEndsProgram()
        {
            // Clearing the private static waitingForm makes ShowLoadForm build a fresh splash
            // instead of reusing one left by an earlier test. That is why Single can then find
            // exactly one visible FormWaiting.
            typeof(AppPerformance).GetField("waitingForm", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            AppPerformance.ShowLoadForm();
            FormWaiting splash = Application.OpenForms.OfType<FormWaiting>().Single(f => f.Visible);
            Assert.Equal("正在启动抓抓……", Field<LabelControl>(splash, "lab_text").Text);
            AppPerformance.ChangeText("正在加载……");
            Assert.Equal("正在加载……", Field<LabelControl>(splash, "lab_text").Text);

            FormMain main = new FormMain();
            bool splashAtLogin = true;
            List<string> seen = Dialogs(() => Application.Run(main), form =>
            {
                // Sampled when the login form appears, to prove the splash was already hidden or
                // disposed by then.
                splashAtLogin = !splash.IsDisposed && splash.Visible;
                form.DialogResult = DialogResult.Cancel;
            });

            // Cancelling the login must end Application.Run with no further form shown and no user
            // set.
            Assert.Equal(new[] { "登录" }, seen);
            Assert.False(splashAtLogin);
            Assert.True(main.IsDisposed);
            Assert.Null(FormBase.CurrentUser);
        }

        [Fact]
        public void Start_SecondCopy_ShowsNoticeAndOpensNoWindow()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // A copy of /bin/sleep named after the current process gives a second running process
            // with the same name for 60 seconds, which Main sees as an already-running copy.
            string twin = Path.Combine(dir, Process.GetCurrentProcess().ProcessName);
            File.Copy("/bin/sleep", twin);
            Process.Start("chmod", "+x " + twin).WaitForExit();
            using (Process other = Process.Start(twin, "60"))
            {
                try
                {
                    // Program.Main is non-public, so it is found and invoked by reflection. Each
                    // form it raises is closed.
                    MethodInfo main = typeof(FormMain).Assembly.GetType("QuaveTro.Main.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                    List<string> seen = Dialogs(() => main.Invoke(null, null), form => form.Close());
                    Assert.Equal(new[] { "抓抓已经运行了:)" }, seen);
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Visible && (f is FormMain || f is FormWaiting));
                }
                finally
                {
                    // The sleeping copy is killed and its folder deleted even when an assertion
                    // fails.
                    other.Kill();
                    Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void ShowShopGoods_HostsShopGoodsOnceTaobaoAuthorized()
        {
            using (FormMain main = new FormMain())
            {
                main.ShowShopGoods();
                // Without Taobao authorization, ShowShopGoods adds no goods control.
                Assert.Empty(main.Controls.OfType<FromShopGoods>());

                AuthorizeTaobao();
                // Nulling the static postage list proves the assertion below sees a list loaded by
                // this call, not one left over.
                FromShopGoods.postageList = null;
                Dialogs(() => main.ShowShopGoods(), form => form.Close());

                Assert.Equal(DockStyle.Fill, Assert.Single(main.Controls.OfType<FromShopGoods>()).Dock);
                JObject shop = JObject.Parse(File.ReadAllText(Path.Combine(ProgramDir, "../../../../../stubs/StandInServer/data/top_quavetro_shop.json")));
                // Postage names must match, in order, the shop data file the server answers from.
                Assert.Equal(shop["postages"].Select(p => (string)p["name"]), FromShopGoods.postageList.Select(p => p.Name));
            }
        }

        [Fact]
        public void SignIn_GoodAccount_OpensAndSavesAccount()
        {
            using (Login login = ShowLogin())
            {
                Fill(login, Email, Password);
                // With remember-password off, the saved row must keep no password and neither flag
                // set.
                Field<CheckEdit>(login, "chk_rem_pwd").Checked = false;

                Assert.Empty(Click(login));

                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal("登录成功", Tip(login));
                Assert.Equal("10001", FormBase.CurrentUser.UserInfo.UserId);
                UserInfo row = Row(Email);
                // The signed-in account must also be the most recent entry, the single row
                // returned for a limit of 1.
                Assert.Equal(row, new UserInfoProvider().GetLastUserInfoList(1).Single());
                Assert.Null(row.Password);
                Assert.False(row.IsRememberPassword);
                Assert.False(row.IsAutoLogin);
            }
        }

        [Theory]
        [InlineData(Email, "654321", false, WrongPassword)]
        [InlineData("frozen@quavetro.test", Password, false, "您的帐户已被冻结。 请重新登录")]
        [InlineData(Email, Password, true, "登录超时，稍后请重新登录")]
        public void SignIn_Refused_ShowsMessageAndSavesNothing(string email, string password, bool serverDown, string message)
        {
            // Routes requests for the API prefix through ServerDown, so the third case can fail
            // the connection by turning On.
            WebRequest.RegisterPrefix(UrlAddress.BeldeVanApiUrl, new ServerDown());
            // Captured before the attempt so the test can prove a refused sign-in leaves the
            // account's last login time untouched, null when no row exists.
            DateTime? before = Row(email)?.LastLoginTime;
            using (Login login = ShowLogin())
            {
                Fill(login, email, password);
                if (serverDown)
                    ServerDown.On = true;
                try
                {
                    Assert.Equal(new[] { message }, Click(login));
                }
                finally
                {
                    // Reset in finally so later tests reach the server even after a failed
                    // assertion.
                    ServerDown.On = false;
                }
                Assert.Equal(DialogResult.None, login.DialogResult);
                // The button text must return to its idle caption after the attempt.
                Assert.Equal("登 录", Field<SimpleButton>(login, "btn_Login").Text);
                Assert.Null(FormBase.CurrentUser);
                Assert.Equal(before, Row(email)?.LastLoginTime);
            }
        }

        [Theory]
        [InlineData(Email, "", "用户名和密码不能为空")]
        [InlineData("", Password, "")]
        public void SignIn_EmptyField_AsksNothingAndClearsPassword(string email, string password, string tip)
        {
            // An empty password shows the tip, while an empty address leaves the tip empty. Both
            // raise no dialog and clear the password box.
            using (Login login = ShowLogin())
            {
                Fill(login, email, password);

                Assert.Empty(Click(login));

                Assert.Equal(tip, Tip(login));
                Assert.Equal("", Field<TextEdit>(login, "txt_Password").Text);
                Assert.Equal(DialogResult.None, login.DialogResult);
                Assert.Null(FormBase.CurrentUser);
            }
        }

        [Fact]
        public void SignIn_UnboundSupplier_OpensBindPage()
        {
            using (Login login = ShowLogin())
            {
                Fill(login, "nobind@quavetro.test", Password);

                // The unbound-supplier notice comes first, then the bind page, which is closed
                // through its own FX_CloseDialog.
                List<string> seen = Dialogs(() => Call(login, "btn_Login_Click", login, EventArgs.Empty), form => ((FormEditUserInfo)form).FX_CloseDialog());

                Assert.Equal(new[] { "您的用户未绑定供应商，请先绑定 :)", "用户绑定上游供应商" }, seen);
                Assert.Equal(DialogResult.None, login.DialogResult);
                Assert.Null(Row("nobind@quavetro.test"));
            }
        }

        [Theory]
        [InlineData("0", true)]
        [InlineData("1", false)]
        public void RememberedAccount_NextStart_FillsPasswordAndSignsIn(string fromOff, bool signsIn)
        {
            using (Login login = ShowLogin())
            {
                Fill(login, Email, Password);
                // Ticking auto-login also ticks remember-password, as asserted next.
                Field<CheckEdit>(login, "chk_autoLogin").Checked = true;
                Assert.True(Field<CheckEdit>(login, "chk_rem_pwd").Checked);
                Assert.Empty(Click(login));
            }
            Assert.True(Row(Email).IsAutoLogin);
            FormBase.CurrentUser = null;
            // With IsFromOff "0" the next login form signs in by itself; with "1" it only refills
            // the saved account. The ini value is restored by Dispose.
            SetIni("setting", "IsFromOff", fromOff);
            try
            {
                using (Login login = ShowLogin())
                {
                    ComboBoxEdit email = Field<ComboBoxEdit>(login, "cmb_Email");
                    TextEdit password = Field<TextEdit>(login, "txt_Password");
                    Assert.Equal(Email, email.Text);
                    Assert.Equal(Password, password.Text);
                    Assert.True(Field<CheckEdit>(login, "chk_autoLogin").Checked);
                    Assert.Equal(signsIn ? DialogResult.OK : DialogResult.None, login.DialogResult);
                    Assert.Equal(signsIn, FormBase.CurrentUser != null);
                }
            }
            finally
            {
                // Rewrites the stored account with fixed flags after either case, so the
                // auto-login stored above does not reach later tests.
                new UserInfoProvider().UpdateLog(Email, Password, true, false);
            }
        }

        [Fact]
        public void RememberAndAutoLoginBoxes_FollowEachOther()
        {
            using (Login login = ShowLogin())
            {
                CheckEdit remember = Field<CheckEdit>(login, "chk_rem_pwd");
                CheckEdit auto = Field<CheckEdit>(login, "chk_autoLogin");
                remember.Checked = false;
                auto.Checked = true;
                Assert.True(remember.Checked);
                remember.Checked = false;
                Assert.False(auto.Checked);
            }
        }

        [Fact]
        public void Captcha_FromFourthFailure_GuardsSignIn()
        {
            using (Login login = ShowLogin())
            {
                Panel panel = Field<Panel>(login, "panel2");
                TextEdit password = Field<TextEdit>(login, "txt_Password");
                TextEdit code = Field<TextEdit>(login, "txt_rand_value");
                Fill(login, Email, "bad");
                // The panel stays hidden right after each failed click. It shows only once the
                // password is edited after the fourth failure: failures 1–3 give false, failure 4
                // gives true.
                for (int failure = 1; failure <= 4; failure++)
                {
                    Assert.Equal(new[] { WrongPassword }, Click(login));
                    Assert.False(panel.Visible);
                    password.Text = "bad" + failure;
                    Assert.Equal(failure > 3, panel.Visible);
                }
                Assert.NotNull(Field<PictureEdit>(login, "randImage").Image);

                Assert.Empty(Click(login));
                Assert.Equal("验证码不能为空", Tip(login));

                // A wrong code gives its own tip and clears the code box.
                code.Text = "zzzz";
                Assert.Empty(Click(login));
                Assert.Equal("验证码输入错误", Tip(login));
                Assert.Equal("", code.Text);

                password.Text = Password;
                // The expected code is read from the form's private checkCode field; with the
                // right password the sign-in then succeeds.
                code.Text = Field<string>(login, "checkCode");
                Assert.Empty(Click(login));
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
        }

        [Fact]
        public void Register_PageSignsUp_NewAddressListedFirst()
        {
            using (Login login = ShowLogin())
            {
                // A fresh address per run keeps registration from colliding with an existing
                // account.
                string email = Guid.NewGuid().ToString("N") + "@quavetro.test";

                List<string> seen = Dialogs(() => Call(login, "lab_Register_Click", login, EventArgs.Empty), form => ((FormEditUserInfo)form).FX_Login(email));

                Assert.Equal(new[] { "申请帐号" }, seen);
                ComboBoxEdit list = Field<ComboBoxEdit>(login, "cmb_Email");
                // The newly registered address is placed first in the list and selected.
                Assert.Equal(email, list.Properties.Items[0]);
                Assert.Equal(email, list.Text);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Guide_DontShowAgain_SkipsGuideAtStart(bool dontShow)
        {
            // The ini starts at the opposite value, so the assertion below proves that ticking the
            // box writes it. For dontShow true: "False" is set, then ticking writes "True".
            SetIni("guide", "guideshow", (!dontShow).ToString());
            using (FormEditUserInfo guide = new FormEditUserInfo(UrlAddress.GuideUrl, "guide"))
                Field<CheckEdit>(guide, "checkEdit1").Checked = dontShow;
            Assert.Equal(dontShow.ToString(), IniHelper.ReadFromIni("guide", "guideshow"));

            FormMain main = new FormMain();
            List<string> seen = Dialogs(() => main.Show(), form =>
            {
                // The login is answered with the test account; the guide and Taobao login are just
                // closed.
                if (form is Login)
                    SignInWith(form);
                else
                    form.Close();
            });
            main.Dispose();

            // The guide title appears between the login and Taobao login only when it was not
            // suppressed.
            Assert.Equal(dontShow ? new[] { "登录", "淘宝帐号登录" } : new[] { "登录", "抓抓向导", "淘宝帐号登录" }, seen);
            Assert.NotNull(FormBase.CurrentUser);
        }

        [Fact]
        public void TaobaoCallback_GivesSessionTheShopAccepts()
        {
            SignIn();
            ThirdPartyLoginInfo info = new JsonParser<ThirdPartyLoginInfo>().Parse(CallbackPage());
            JObject appKey = JObject.Parse(File.ReadAllText(Path.Combine(ProgramDir, "../../../../../stubs/StandInServer/data/appkey.json")));
            Assert.Equal((string)appKey["ApiKey"], info.AppKey.ApiKey);
            // Nick and CallbackPage come from TestSupport; the parsed app key must match the one
            // the server data file holds.
            Assert.Equal(Nick, info.UserInfo.UserNick);

            DefaultTopClient client = new DefaultTopClient(UrlAddress.TaoBaoTopApiUrl, info.AppKey.ApiKey, info.AppKey.ApiSecrt);
            Assert.False(client.Execute(new PostagesGetRequest { Fields = "postage_id,name" }, info.UserInfo.Session).IsError);
            // A random session with the same "6100" prefix must be refused, so acceptance above
            // rests on the real session.
            Assert.True(client.Execute(new PostagesGetRequest { Fields = "postage_id,name" }, "6100" + Guid.NewGuid().ToString("N")).IsError);
        }

        [Theory]
        [InlineData("", "btn_min_Click", true, true, "0", 1)]
        [InlineData("", "btn_close_Click", true, false, "1", 1)]
        [InlineData("", "btn_min_Click", false, true, "", 1)]
        [InlineData("0", null, false, true, "0", 0)]
        [InlineData("1", null, false, false, "1", 0)]
        public void ClosingMainWindow_PromptOrRememberedChoice(string remembered, string button, bool dontAsk, bool staysOpen, string after, int prompts)
        {
            // An empty IsClose means no remembered choice, so the close prompt appears. "0"
            // minimizes and "1" closes without asking. The button is null only in rows where no
            // prompt is expected.
            SetIni("setting", "IsClose", remembered);
            SetIni("setting", "EditPriceRemind", "1");
            using (FormMain main = new FormMain())
            {
                FormClosingEventArgs args = new FormClosingEventArgs(CloseReason.UserClosing, false);

                List<string> seen = Dialogs(() => Call(main, "FormMain_FormClosing", main, args), form =>
                {
                    // When "ck_close" is ticked, the chosen button's choice is saved: minimize
                    // stores "0" and close stores "1". Unticked, the stored value stays empty.
                    Field<CheckEdit>(form, "ck_close").Checked = dontAsk;
                    Call(form, button, form, EventArgs.Empty);
                });

                Assert.Equal(Enumerable.Repeat("关闭提示", prompts), seen);
                Assert.Equal(staysOpen, args.Cancel);
                Assert.Equal(staysOpen ? FormWindowState.Minimized : FormWindowState.Normal, main.WindowState);
                Assert.Equal(after, IniHelper.GetIsClose());
                // The price-remind setting, set to "1" above, must come through the close
                // unchanged.
                Assert.Equal("1", IniHelper.GetEditPriceRemind());
            }
        }

        [Fact]
        public void CheckReLogin_EndedSession_ShowsMessageThenSignsInAgain()
        {
            SigninInfo user = SignIn();
            var request = new AppKeyRequest { UserId = user.UserInfo.UserId, SupplierId = user.UserInfo.SupplierId, Session = user.UserInfo.Session };
            // A null answer and the answer for a live session both need no re-login.
            Assert.False(FormBase.CheckReLogin(null));
            Assert.False(FormBase.CheckReLogin(new ApiClient.BeldeVanApi.ApiClient().DoExecute(request, "1.0")));

            // A random session makes the server answer as for a session that has ended.
            request.Session = Guid.NewGuid().ToString("N");
            AppKeyInfo answer = new ApiClient.BeldeVanApi.ApiClient().DoExecute(request, "1.0");
            // Set beforehand so the test can prove that re-login clears the Taobao info.
            FormBase.CurrentTaobaoUserInfo = new ThirdPartyLoginInfo();
            bool relogin = false;

            // The ended-session notice is followed by a login form, which SignInWith completes
            // with a new session.
            List<string> seen = Dialogs(() => relogin = FormBase.CheckReLogin(answer), SignInWith);

            Assert.True(relogin);
            Assert.Equal(new[] { "您的帐户在其他地方已登录，请重新登录", "登录" }, seen);
            Assert.NotEqual(user.UserInfo.Session, FormBase.CurrentUser.UserInfo.Session);
            Assert.Null(FormBase.CurrentTaobaoUserInfo);
        }
    }
}

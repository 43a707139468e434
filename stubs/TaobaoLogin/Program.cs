// Stand-in for the web browser's part of the Taobao authorization (Internet Explorer, which this machine lacks):
// a launcher that starts the program through Program.Main and, when the "taobaologin" dialog opens, does what the
// browser does there. start.sh copies it beside the program as QuaveTro.Main.TaobaoLogin: Mono takes
// Application.StartupPath and the ini file's name (QuaveTro.Main.ini) from the path of the file it runs.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using QuaveTro.ApiClient.BeldeVanApi.Domain;
using QuaveTro.ApiClient.BeldeVanApi.Request;
using QuaveTro.ApiClient.Parse;
using QuaveTro.Common;
using QuaveTro.Main;

namespace TaobaoLogin
{
    public class Launcher : MarshalByRefObject
    {
        /// <summary>Runs the program in a domain of its own folder and configuration.</summary>
        static void Main()
        {
            string folder = Application.StartupPath;
            AppDomain program = AppDomain.CreateDomain("QuaveTro.Main", null, new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, "QuaveTro.Main.exe.config") });
            ((Launcher)program.CreateInstanceFromAndUnwrap(Application.ExecutablePath, typeof(Launcher).FullName)).Run();
        }

        /// <summary>Watches for the dialog from the program's message loop, then runs Program.Main.</summary>
        public void Run()
        {
            Form handled = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // "淘宝帐号登录" is the title of the "taobaologin" dialog.
                FormEditUserInfo dialog = Application.OpenForms.OfType<FormEditUserInfo>().FirstOrDefault(f => f.Visible && f.Text == "淘宝帐号登录");
                if (dialog != null && dialog != handled)
                {
                    handled = dialog;
                    Authorize(dialog);
                }
            };
            timer.Start();
            typeof(FormBase).Assembly.EntryPoint.Invoke(null, null);
        }

        /// <summary>
        /// Posts the dialog's request as taobaoLogin builds it and follows the redirect; the callback page's text becomes
        /// FormBase.CurrentTaobaoUserInfo, as webBrowser1_DocumentCompleted takes it, and the dialog closes.
        /// Any other page, or no answer, leaves the dialog as it is.
        /// </summary>
        static void Authorize(FormEditUserInfo dialog)
        {
            UserSigninInfo user = FormBase.CurrentUser.UserInfo;
            ThirdPartyLoginRequest request = new ThirdPartyLoginRequest { UserId = user.UserId, Type = "taobao", ZhuaType = "new_fast", SupplierId = user.SupplierId, Session = user.Session };
            byte[] postBytes = new QuaveTro.ApiClient.BeldeVanApi.ApiClient().GetParaBytes(request, "1.2");
            HttpWebRequest web = (HttpWebRequest)WebRequest.Create(UrlAddress.BeldeVanApiUrl);
            web.Method = "POST";
            web.ContentType = "application/x-www-form-urlencoded";
            try
            {
                using (Stream body = web.GetRequestStream())
                {
                    body.Write(postBytes, 0, postBytes.Length);
                }
                using (WebResponse page = web.GetResponse())
                using (StreamReader reader = new StreamReader(page.GetResponseStream(), Encoding.UTF8))
                {
                    string text = reader.ReadToEnd();
                    if (page.ResponseUri.AbsoluteUri.ToLower().StartsWith(UrlAddress.TaoBaoLoginCallBackUrl.ToLower()))
                    {
                        FormBase.CurrentTaobaoUserInfo = new JsonParser<ThirdPartyLoginInfo>().Parse(text);
                        dialog.Close();
                    }
                }
            }
            catch (WebException)
            {
            }
        }
    }
}

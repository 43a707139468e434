using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QuaveTro.ApiClient.BeldeVanApi.Domain;
using QuaveTro.ApiClient.BeldeVanApi.Request;
using QuaveTro.ApiClient.Parse;
using QuaveTro.Common;
using QuaveTro.Main;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuaveTro.Tests
{
    /// <summary>
    /// Signs in against the stand-in server (started by test.sh on 127.0.0.1:8765), reaches private members
    /// of the forms and answers the modal dialogs they open.
    /// </summary>
    public static class TestSupport
    {
        public const string Email = "demo@quavetro.test";
        public const string Password = "123456";
        public const string Nick = "quavetro_shop";

        /// <summary>Signs in with the demo account and fills FormBase.CurrentUser.</summary>
        public static SigninInfo SignIn()
        {
            SigninInfo info = new ApiClient.BeldeVanApi.ApiClient().DoExecute(new SigninRequest { User = Email, Password = Password, Version = "1.0.1", ReturnDataFormat = "xml" }, "1.0");
            FormBase.CurrentUser = info;
            return info;
        }

        /// <summary>
        /// The Taobao authorization as the browser runs it: posts FormEditUserInfo's request to the vendor API, follows
        /// the redirect to the callback page and parses its text, then fills FormBase.CurrentTaobaoUserInfo.
        /// </summary>
        public static ThirdPartyLoginInfo AuthorizeTaobao()
        {
            SignIn();
            string page = CallbackPage();
            ThirdPartyLoginInfo info = new JsonParser<ThirdPartyLoginInfo>().Parse(page);
            FormBase.CurrentTaobaoUserInfo = info;
            return info;
        }

        public static string CallbackPage()
        {
            UserSigninInfo user = FormBase.CurrentUser.UserInfo;
            ThirdPartyLoginRequest request = new ThirdPartyLoginRequest { UserId = user.UserId, Type = "taobao", ZhuaType = "new_fast", SupplierId = user.SupplierId, Session = user.Session };
            byte[] body = new ApiClient.BeldeVanApi.ApiClient().GetParaBytes(request, "1.2");
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return Encoding.UTF8.GetString(client.UploadData(UrlAddress.BeldeVanApiUrl, body));
            }
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            try
            {
                return info.Invoke(info.IsStatic ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T Field<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Runs action; each modal form of type T that it opens is handed to answer, which must close it.
        /// Returns the number of such forms.
        /// </summary>
        public static int WithDialogs<T>(Action action, Action<T> answer) where T : Form
        {
            int count = 0;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form != null)
                {
                    count++;
                    answer(form);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return count;
        }

        /// <summary>Registered for a service's URL: while On, its requests go to a port where nothing listens.</summary>
        public class ServerDown : IWebRequestCreate
        {
            public static bool On;

            static readonly IWebRequestCreate Http = (IWebRequestCreate)Activator.CreateInstance(typeof(HttpWebRequest).Assembly.GetType("System.Net.HttpRequestCreator"), true);

            public WebRequest Create(Uri uri)
            {
                return Http.Create(On ? new Uri("http://127.0.0.1:9/api") : uri);
            }
        }

        public static string ProgramDir
        {
            get { return Application.StartupPath; }
        }
    }
}

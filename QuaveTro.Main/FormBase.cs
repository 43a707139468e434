/*
 * A base class for the program's forms. It holds the signed-in user and the authorized Taobao shop
 * as static state shared by all forms. CheckReLogin recognizes a "relogin" answer, clears that
 * state and shows the Login dialog modally; cancelling the dialog exits the program.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuaveTro.ApiClient;
using QuaveTro.ApiClient.BeldeVanApi.Domain;

namespace QuaveTro.Main
{
    /// <summary>
    /// 窗体基类：当前登录用户、淘宝授权信息和公用提示
    /// </summary>
    public class FormBase : XtraForm
    {
        /// <summary>
        /// 当前登录的用户
        /// </summary>
        public static SigninInfo CurrentUser { get; set; }

        /// <summary>
        /// 当前授权的淘宝店铺(AppKey + Session + 卖家昵称)
        /// </summary>
        public static ThirdPartyLoginInfo CurrentTaobaoUserInfo { get; set; }

        public static void ShowMessageBox(string msg)
        {
            XtraMessageBox.Show(msg, "温馨提示");
        }

        /// <summary>
        /// 服务器返回会话失效时重新登录，返回 true
        /// </summary>
        public static bool CheckReLogin(BaseResponse response)
        {
            // Only ApplicationError "relogin" counts; Result is not checked, and a null response
            // returns false.
            if (response == null || response.ApplicationError != "relogin")
            {
                return false;
            }
            // Uses the first open form to marshal onto the UI thread when called from a worker
            // thread.
            Form main = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (main != null && main.InvokeRequired)
            {
                // BeginInvoke does not wait, so true is returned before the message and the login
                // dialog appear.
                main.BeginInvoke(new Action<string>(ReLogin), response.Msg);
            }
            else
            {
                ReLogin(response.Msg);
            }
            return true;
        }

        /// <summary>
        /// 提示后重新登录，取消登录则退出程序
        /// </summary>
        public static void ReLogin(string message)
        {
            ShowMessageBox(message);
            // Both are cleared before the dialog, so no form keeps using the expired session.
            CurrentUser = null;
            CurrentTaobaoUserInfo = null;
            using (Login login = new Login())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    // Closing forms with ApplicationExitCall skips the minimize prompt in
                    // FormMain.
                    Application.Exit();
                }
            }
        }
    }
}

/*
 * The main window. In order, its Load handler closes the loading form, requires a login, shows the
 * guide unless it was already shown, runs the Taobao login dialog, and then adds the shop goods
 * view if a Taobao shop is authorized. On closing it uses the saved IsClose choice, or asks for
 * one, to decide between minimizing and exiting.
 */
using System;
using System.Windows.Forms;
using QuaveTro.Common;

namespace QuaveTro.Main
{
    /// <summary>
    /// 主窗体：登录、向导、淘宝授权，之后显示店铺商品管理
    /// </summary>
    public partial class FormMain : FormBase
    {
        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            AppPerformance.CloseLoadForm();
            using (Login login = new Login())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    Application.Exit();
                    // Application.Exit does not stop this handler, so it returns here to skip the
                    // remaining steps.
                    return;
                }
            }
            // Only the exact text "True" skips the guide; a missing key gives "", so the guide is
            // shown.
            if (IniHelper.ReadFromIni("guide", "guideshow") != "True")
            {
                using (FormEditUserInfo guide = new FormEditUserInfo(UrlAddress.GuideUrl, "guide"))
                {
                    guide.ShowDialog();
                }
            }
            using (FormEditUserInfo taobaoLogin = new FormEditUserInfo("", "taobaologin"))
            {
                // The dialog's result is ignored; ShowShopGoods decides by CurrentTaobaoUserInfo
                // instead.
                taobaoLogin.ShowDialog();
            }
            ShowShopGoods();
        }

        /// <summary>
        /// 淘宝授权之后显示店铺商品管理
        /// </summary>
        public void ShowShopGoods()
        {
            // Without an authorized shop the window stays empty.
            if (CurrentTaobaoUserInfo == null)
            {
                return;
            }
            FromShopGoods shopGoods = new FromShopGoods();
            shopGoods.Dock = DockStyle.Fill;
            this.Controls.Add(shopGoods);
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Lets Application.Exit, for example after a cancelled re-login, close the window
            // without the prompt.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }
            string isClose = IniHelper.GetIsClose();
            if (isClose != "0" && isClose != "1")
            {
                using (FormClosing closing = new FormClosing())
                {
                    DialogResult result = closing.ShowDialog();
                    // OK means "0" (minimize), No means "1" (exit), and anything else gives "".
                    isClose = result == DialogResult.OK ? "0" : result == DialogResult.No ? "1" : "";
                }
            }
            // With "" the close is cancelled and the window stays as it is; with "0" it is also
            // minimized.
            if (isClose != "1")
            {
                e.Cancel = true;
                if (isClose == "0")
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
        }
    }
}

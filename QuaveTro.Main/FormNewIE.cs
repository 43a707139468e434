/*
 * Opens a browser window that navigates at once to the given URL, sending the given POST bytes and
 * headers.
 */
using DevExpress.XtraEditors;

namespace QuaveTro.Main
{
    /// <summary>
    /// 新窗口打开网页(可带 POST 数据)
    /// </summary>
    public partial class FormNewIE : XtraForm
    {
        public FormNewIE(string url, byte[] postData, string headers)
        {
            InitializeComponent();
            this.webBrowser1.Navigate(url, "", postData, headers);
        }
    }
}

/*
 * A borderless, centred form showing one line of text, which ChangeText can replace while the form
 * stays open.
 */
using DevExpress.XtraEditors;

namespace QuaveTro.Main
{
    /// <summary>
    /// 启动画面
    /// </summary>
    public partial class FormWaiting : XtraForm
    {
        public FormWaiting(string text)
        {
            InitializeComponent();
            ChangeText(text);
        }

        public void ChangeText(string text)
        {
            this.lab_text.Text = text;
        }
    }
}

/*
 * Shows a two-button prompt whose wording depends on the TipFormType given to the constructor, and
 * reports the choice through DialogResult: OK for the first button, No for the second. When the
 * box is ticked, which the designer does by default, the first button writes "0" through IniHelper
 * to the close or price-reminder setting, and the second writes "1" only for the close prompt.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuaveTro.Common;


namespace QuaveTro.Main
{
    public partial class FormClosing : FormBase
    {
        public TipFormType formType;
        public FormClosing()
            : this(TipFormType.CloseForm)
        {
           
        }
        public FormClosing(TipFormType _formType)
        {
            this.formType = _formType;
            InitializeComponent();
            // InitForm must follow InitializeComponent, because it overwrites the captions the
            // designer sets.
            InitForm();
        }


        private void InitForm()
        { 
            // Only PriceForm relabels the controls; any other type keeps the designer's
            // close-prompt text.
            switch(this.formType)
            { 
                case TipFormType.PriceForm:
                    this.Text = "价格修改提示";
                    this.btn_min.Text = "保存";
                    this.btn_close.Text = "取消";
                    this.lab_tip.Text = "该操作将所有规格改为您填写的统一价";
                    break;            
            }
        }

        private void btn_min_Click(object sender, EventArgs e)
        {
            if (ck_close.Checked)
            {
                if (this.formType == TipFormType.CloseForm)
                    IniHelper.SetIsClose("0");
                else
                    IniHelper.SetEditPriceRemind("0");
            }
            this.DialogResult = DialogResult.OK; 
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            if (ck_close.Checked && this.formType == TipFormType.CloseForm)
            {
                IniHelper.SetIsClose("1");
            }
            this.DialogResult = DialogResult.No;

        }
    }
}

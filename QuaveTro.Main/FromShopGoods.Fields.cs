/*
 * Declares static fields shared by every FromShopGoods instance: a Postage list, a SellerCat list
 * and the deleteNumIids string.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Top.Api;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;
namespace QuaveTro.Main
{
    public partial class FromShopGoods : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Both lists start null rather than empty, so any reader must check for null before use.
        /// </summary>
        public static List<Postage> postageList = null;
        public static List<SellerCat> sellerCatList = null;
        private static string deleteNumIids = string.Empty;
    }
}

/*
 * Answer types of the vendor API. Each *Info class derives from BaseResponse, so Result, Msg and
 * ApplicationError arrive next to its payload. Json.NET fills the properties by name, so each
 * property name is the JSON key it is read from.
 */
using System.Collections.Generic;
using QuaveTro.ApiClient.ShopExApi.Domain;

namespace QuaveTro.ApiClient.BeldeVanApi.Domain
{
    /// <summary>
    /// The sign-in answer. UserInfo holds the account's status and the ids later posted by the
    /// request classes.
    /// </summary>
    public class SigninInfo : BaseResponse
    {
        public UserSigninInfo UserInfo { get; set; }

        /// <summary>Text for UserInfo.Status, shown to the user.</summary>
        public string GetStatus()
        {
            // A missing UserInfo leaves status null, which falls to the default branch.
            string status = UserInfo == null ? null : UserInfo.Status;
            switch (status)
            {
                case "0x001":
                    return "帐户正常。";
                case "0x002":
                    return "您的帐户已被冻结。";
                case "0x003":
                    return "您的帐户未绑定供应商。";
                case "0x004":
                    return "您的帐户已过期。";
                default:
                    // An unknown code such as "0x005" is shown inside the parentheses; a null
                    // status gives empty parentheses.
                    return "您的帐户状态异常(" + status + ")。";
            }
        }
    }

    public class UserSigninInfo
    {
        /// <summary>"0x001" normal, "0x002" frozen, "0x003" no supplier bound, "0x004" expired.</summary>
        public string Status { get; set; }

        public string UserId { get; set; }

        /// <summary>
        /// The request classes post values under the same names as UserId, SupplierId and Session.
        /// </summary>
        public string Session { get; set; }

        /// <summary>A number.</summary>
        public string SupplierId { get; set; }
    }

    /// <summary>TOP application credentials.</summary>
    public class TopAppKey
    {
        public string ApiKey { get; set; }

        /// <summary>
        /// The name is the JSON key it is filled from, so renaming it breaks the mapping.
        /// </summary>
        public string ApiSecrt { get; set; }
    }

    /// <summary>The authorized Taobao shop: TOP session and seller nick.</summary>
    public class TaobaoUserInfo
    {
        public string Session { get; set; }

        public string UserNick { get; set; }
    }

    /// <summary>The Taobao-login callback page's JSON.</summary>
    public class ThirdPartyLoginInfo : BaseResponse
    {
        public TopAppKey AppKey { get; set; }

        public TaobaoUserInfo UserInfo { get; set; }
    }

    public class AppKeyInfo : BaseResponse
    {
        public TopAppKey AppKey { get; set; }
    }

    public class PackageListInfo : BaseResponse
    {
        /// <summary>
        /// PackageInfo comes from the ShopExApi domain namespace, which is why that using is
        /// needed.
        /// </summary>
        public List<PackageInfo> Packages { get; set; }
    }

    public class PackageGoodsInfo : BaseResponse
    {
        public List<PackageGood> Goods { get; set; }
    }

    /// <summary>A good of a package; the names and types of QuaveTro.DAL.Good.</summary>
    public class PackageGood
    {
        /// <summary>
        /// These lowercase names are JSON keys as well; renaming any of them leaves that field
        /// unfilled.
        /// </summary>
        public string outer_id { get; set; }

        public string title { get; set; }

        /// <summary>
        /// Nullable, so a field that is absent or null in the JSON stays null instead of becoming
        /// 0.
        /// </summary>
        public decimal? price { get; set; }

        public decimal? member_price { get; set; }

        public int? num { get; set; }

        public string seller_cids { get; set; }

        public string type { get; set; }

        public short? stuff_status { get; set; }

        /// <summary>
        /// Kept as the server's text rather than parsed into a DateTime.
        /// </summary>
        public string list_time { get; set; }

        public string desc { get; set; }

        public string props { get; set; }

        public string image { get; set; }

        public int? cid { get; set; }

        public string freight_payer { get; set; }

        public string approve_status { get; set; }

        public string location_state { get; set; }

        public string location_city { get; set; }

        public decimal? post_fee { get; set; }

        public decimal? express_fee { get; set; }

        public decimal? ems_fee { get; set; }

        public string sale_props { get; set; }

        public string property_alias { get; set; }

        public string input_pids { get; set; }

        public string input_str { get; set; }
    }
}

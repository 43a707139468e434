/*
 * Exposes service and page addresses from appSettings. Each property reads the setting again on
 * every access, and a missing key gives "".
 */
using System.Configuration;

namespace QuaveTro.Common
{
    /// <summary>
    /// Service and page addresses, read from the program's appSettings under the same names ("" when missing).
    /// </summary>
    public static class UrlAddress
    {
        /// <summary>
        /// Used by the BeldeVanApi ApiClient as its post target.
        /// </summary>
        public static string BeldeVanApiUrl { get { return Get("BeldeVanApiUrl"); } }

        /// <summary>
        /// Used by the ShopExApi ApiClient as its post target.
        /// </summary>
        public static string ShopExApiUrl { get { return Get("ShopExApiUrl"); } }

        public static string RegisterUrl { get { return Get("RegisterUrl"); } }

        public static string ForgetPwdUrl { get { return Get("ForgetPwdUrl"); } }

        /// <summary>Format string: {0} user id, {1} session.</summary>
        public static string BindFenXiaoWangUrl { get { return Get("BindFenXiaoWangUrl"); } }

        public static string OrderUrl { get { return Get("OrderUrl"); } }

        public static string TaoBaoLoginCallBackUrl { get { return Get("TaoBaoLoginCallBackUrl"); } }

        public static string TaoBaoTopApiUrl { get { return Get("TaoBaoTopApiUrl"); } }

        public static string UserProtocolUrl { get { return Get("UserProtocolUrl"); } }

        public static string WWAutoLoginFailureUrl { get { return Get("WWAutoLoginFailureUrl"); } }

        public static string GuideUrl { get { return Get("GuideUrl"); } }

        private static string Get(string key)
        {
            // A missing key gives "" rather than null. ApiHttp.DoExecute then cannot build a Uri
            // from it and returns null.
            return ConfigurationManager.AppSettings[key] ?? "";
        }
    }
}

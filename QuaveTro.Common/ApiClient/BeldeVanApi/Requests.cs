/*
 * Request classes for the vendor API, one per remote method. ApiHttp posts each public property as
 * a form field with exactly the property's name, and posts GetApiName's value as "method". String
 * properties left null are not sent at all. Each class declares the BaseResponse subtype its
 * answer is read into.
 */
using QuaveTro.ApiClient.BeldeVanApi.Domain;

namespace QuaveTro.ApiClient.BeldeVanApi.Request
{
    public class SigninRequest : IRequest<SigninInfo>
    {
        /// <summary>The account's e-mail.</summary>
        public string User { get; set; }

        public string Password { get; set; }

        /// <summary>Client version.</summary>
        public string Version { get; set; }

        /// <summary>Answers always come as JSON, whatever is asked for here.</summary>
        public string ReturnDataFormat { get; set; }

        /// <summary>
        /// Becomes the "method" form field.
        /// </summary>
        public string GetApiName()
        {
            return "user.signin";
        }
    }

    /// <summary>Starts the Taobao authorization; the server answers with a redirect to the callback page.</summary>
    public class ThirdPartyLoginRequest : IRequest<ThirdPartyLoginInfo>
    {
        public string UserId { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// Posted under this exact name like every other property.
        /// </summary>
        public string ZhuaType { get; set; }

        public string SupplierId { get; set; }

        /// <summary>
        /// The Session from the sign-in answer, posted along with UserId and SupplierId.
        /// </summary>
        public string Session { get; set; }

        public string GetApiName()
        {
            return "user.thirdpartylogin";
        }
    }

    public class AppKeyRequest : IRequest<AppKeyInfo>
    {
        public string UserId { get; set; }

        public string SupplierId { get; set; }

        public string Session { get; set; }

        public string GetApiName()
        {
            return "appkey.get";
        }
    }

    public class PackageListRequest : IRequest<PackageListInfo>
    {
        public string UserId { get; set; }

        public string Session { get; set; }

        public string SupplierId { get; set; }

        /// <summary>"yyyy-MM-dd HH:mm:ss", or empty for all packages up to EndTime.</summary>
        public string StartTime { get; set; }

        /// <summary>
        /// Posted as text just like StartTime.
        /// </summary>
        public string EndTime { get; set; }

        public string GetApiName()
        {
            return "package.list";
        }
    }

    public class PackageRequest : IRequest<PackageGoodsInfo>
    {
        public string UserId { get; set; }

        public string SupplierId { get; set; }

        public string Session { get; set; }

        /// <summary>
        /// An int is never null, so it is always posted; an unset value goes out as "PackageId=0".
        /// </summary>
        public int PackageId { get; set; }

        public string GetApiName()
        {
            return "package.get";
        }
    }
}

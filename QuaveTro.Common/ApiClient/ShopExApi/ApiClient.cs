using QuaveTro.Common;

namespace QuaveTro.ApiClient.ShopExApi
{
    /// <summary>Client of the vendor's mall API at UrlAddress.ShopExApiUrl.</summary>
    public class ApiClient
    {
        /// <summary>The answer, or null when the server can't be reached.</summary>
        public T DoExecute<T>(IRequest<T> request, string apiVersion) where T : BaseResponse
        {
            return ApiHttp.DoExecute(UrlAddress.ShopExApiUrl, request, apiVersion);
        }
    }
}

using QuaveTro.Common;

namespace QuaveTro.ApiClient.BeldeVanApi
{
    /// <summary>Client of the vendor's API at UrlAddress.BeldeVanApiUrl.</summary>
    public class ApiClient
    {
        /// <summary>The answer, or null when the server can't be reached.</summary>
        public T DoExecute<T>(IRequest<T> request, string apiVersion) where T : BaseResponse
        {
            return ApiHttp.DoExecute(UrlAddress.BeldeVanApiUrl, request, apiVersion);
        }

        /// <summary>The url-encoded UTF-8 body DoExecute posts.</summary>
        public byte[] GetParaBytes<T>(IRequest<T> request, string apiVersion) where T : BaseResponse
        {
            return ApiHttp.GetParaBytes(request, apiVersion);
        }
    }
}

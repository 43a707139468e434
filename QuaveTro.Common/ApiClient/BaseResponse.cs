namespace QuaveTro.ApiClient
{
    /// <summary>
    /// Fields every answer of the vendor's services carries. An unknown or expired session is answered with
    /// Result "fail" and ApplicationError "relogin".
    /// </summary>
    public class BaseResponse
    {
        /// <summary>"success" when the call worked.</summary>
        public string Result { get; set; }

        public string Msg { get; set; }

        public string ErrorInfo { get; set; }

        public string ApplicationError { get; set; }
    }

    /// <summary>A request whose answer is T; its public properties are the posted parameters.</summary>
    public interface IRequest<T> where T : BaseResponse
    {
        /// <summary>The value of the posted "method" parameter.</summary>
        string GetApiName();
    }
}

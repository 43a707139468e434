/*
 * Builds a url-encoded UTF-8 form body from a request and posts it, then reads the JSON answer
 * into the response type. GetParaBytes writes "method" (from GetApiName) and "v" (the API version)
 * first, then one field for each public property that is not null. DoExecute posts that body and
 * deserializes the whole answer into T. Network, URL and JSON failures come back as null rather
 * than as exceptions.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace QuaveTro.ApiClient
{
    /// <summary>
    /// Posts a request as a url-encoded UTF-8 form (method, v and each public property) and reads the JSON answer.
    /// </summary>
    internal static class ApiHttp
    {
        public static byte[] GetParaBytes<T>(IRequest<T> request, string apiVersion) where T : BaseResponse
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("method=").Append(WebUtility.UrlEncode(request.GetApiName()));
            sb.Append("&v=").Append(WebUtility.UrlEncode(apiVersion));
            foreach (var property in request.GetType().GetProperties())
            {
                object value = property.GetValue(request, null);
                // A null property is left out of the body entirely, while an empty string is still
                // posted as "Name=".
                if (value == null)
                    continue;
                // Strings and primitives are written as invariant text, so an int 12 gives "12"
                // and a bool gives "True". Other values, such as a decimal or a List, are posted
                // as their JSON text.
                string text = value is string || value.GetType().IsPrimitive
                    ? Convert.ToString(value, CultureInfo.InvariantCulture)
                    : JsonConvert.SerializeObject(value);
                // The property name goes in as it is, without encoding; only the value is
                // url-encoded.
                sb.Append('&').Append(property.Name).Append('=').Append(WebUtility.UrlEncode(text));
            }
            return Encoding.UTF8.GetBytes(sb.ToString());
        }

        /// <summary>The parsed answer, or null when the server can't be reached or gives no valid answer.</summary>
        public static T DoExecute<T>(string url, IRequest<T> request, string apiVersion) where T : BaseResponse
        {
            try
            {
                byte[] body = GetParaBytes(request, apiVersion);
                HttpWebRequest http = (HttpWebRequest)WebRequest.Create(url);
                http.Method = "POST";
                http.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
                // ContentLength has to be set before GetRequestStream is called.
                http.ContentLength = body.Length;
                using (Stream stream = http.GetRequestStream())
                    stream.Write(body, 0, body.Length);
                using (WebResponse response = http.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
            }
            catch (Exception ex) when (ex is WebException || ex is JsonException || ex is UriFormatException)
            {
                return null;
            }
        }
    }
}

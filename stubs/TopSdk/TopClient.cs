// Stand-in for the Taobao TOP SDK core (Top.Api): the client that posts a request to the TOP router and parses the JSON answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Top.Api
{
    public interface ITopRequest<T> where T : TopResponse
    {
        /// <summary>The TOP method name, e.g. taobao.items.onsale.get.</summary>
        string GetApiName();

        /// <summary>The fields that are set, under their TOP names (snake_case).</summary>
        IDictionary<string, string> GetParameters();
    }

    public abstract class TopRequest<T> : ITopRequest<T> where T : TopResponse
    {
        private static readonly SnakeCaseNamingStrategy Snake = new SnakeCaseNamingStrategy();

        public abstract string GetApiName();

        public IDictionary<string, string> GetParameters()
        {
            var parameters = new Dictionary<string, string>();
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                object value = property.GetValue(this, null);
                if (value != null)
                {
                    parameters[Snake.GetPropertyName(property.Name, false)] =
                        value is bool ? ((bool)value ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
                }
            }
            return parameters;
        }
    }

    /// <summary>
    /// Base of every response. An error answer ({"error_response":{"code","msg"}}) or a failed call gives IsError,
    /// ErrorCode and ErrMsg, and leaves the lists of the response empty (never null). ErrorCode "-1": no TOP answer came.
    /// </summary>
    public abstract class TopResponse
    {
        [JsonProperty("code")]
        public string ErrorCode { get; set; }

        [JsonProperty("msg")]
        public string ErrMsg { get; set; }

        public bool IsError
        {
            get { return !string.IsNullOrEmpty(ErrorCode); }
        }
    }

    public interface ITopClient
    {
        T Execute<T>(ITopRequest<T> request) where T : TopResponse;

        T Execute<T>(ITopRequest<T> request, string session) where T : TopResponse;
    }

    public class DefaultTopClient : ITopClient
    {
        private static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new SnakeCaseNamingStrategy() },
            NullValueHandling = NullValueHandling.Ignore
        });

        private readonly string serverUrl;
        private readonly string appKey;

        /// <summary>The stand-in router checks no signature, so appSecret is not used.</summary>
        public DefaultTopClient(string serverUrl, string appKey, string appSecret)
        {
            this.serverUrl = serverUrl;
            this.appKey = appKey;
        }

        public T Execute<T>(ITopRequest<T> request) where T : TopResponse
        {
            return Execute(request, null);
        }

        public T Execute<T>(ITopRequest<T> request, string session) where T : TopResponse
        {
            var form = new Dictionary<string, string>(request.GetParameters());
            form["method"] = request.GetApiName();
            form["app_key"] = appKey;
            form["timestamp"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            form["format"] = "json";
            form["v"] = "2.0";
            if (session != null)
            {
                form["session"] = session;
            }
            string body = string.Join("&", form.Where(p => p.Value != null)
                .Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            JObject answer;
            try
            {
                using (var web = new WebClient())
                {
                    web.Encoding = Encoding.UTF8;
                    web.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded; charset=utf-8";
                    // The answer is {"<method>_response": {...}} or {"error_response": {...}}.
                    JProperty first = JObject.Parse(web.UploadString(serverUrl, "POST", body)).Properties().FirstOrDefault();
                    answer = first == null ? null : first.Value as JObject;
                }
                if (answer == null)
                {
                    throw new JsonException("Empty answer");
                }
            }
            catch (Exception ex) when (ex is WebException || ex is JsonException)
            {
                answer = new JObject(new JProperty("code", "-1"), new JProperty("msg", ex.Message));
            }
            return answer.ToObject<T>(Serializer);
        }
    }
}

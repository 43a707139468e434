/*
 * Deserializes a JSON string into T using Json.NET's default settings.
 */
using Newtonsoft.Json;

namespace QuaveTro.ApiClient.Parse
{
    public class JsonParser<T>
    {
        public T Parse(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}

/*
 * Thin wrappers over Json.NET. Deserialization turns off date parsing, so date-like strings stay
 * as plain text when they land in string or JToken targets.
 */
using Newtonsoft.Json;

namespace SyncCommon.Util
{
    public class JsonUtil
    {
        public static string serializeObject(object value)
        {
            return JsonConvert.SerializeObject(value);
        }


        public static T deserializeObject<T>(string value)
        {
            return JsonConvert.DeserializeObject<T>(value, new JsonSerializerSettings
            {
                DateParseHandling = DateParseHandling.None
            });
        }


    }
}

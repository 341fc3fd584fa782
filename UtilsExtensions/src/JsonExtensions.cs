using Newtonsoft.Json;

namespace UtilsExtensions
{
    /// <summary>JSON of the pages and services (Json.NET).</summary>
    public static class JsonExtensions
    {
        /// <summary>The object the JSON text describes.</summary>
        public static T ParseToJson<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>The object as JSON text.</summary>
        public static string ToJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>The items as a JSON array.</summary>
        public static string ToJson<T>(this System.Collections.Generic.IEnumerable<T> value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}

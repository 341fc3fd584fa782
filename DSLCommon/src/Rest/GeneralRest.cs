using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace DSLCommon.Rest
{
    /// <summary>The JSON body of a mail API request: the whole MIME message in base 64 (url-safe or not, as the API takes it).</summary>
    public class RequestRestBody
    {
        public string raw { get; set; }
    }

    /// <summary>The HTTP status of a REST call and, when it is not a success, the body the server answered.</summary>
    public class RequestRestResponse
    {
        public int statusCode { get; set; }
        public string error { get; set; }
    }

    /// <summary>JSON calls to one URL.</summary>
    public class GeneralRest
    {
        private readonly string url;

        public GeneralRest(string url)
        {
            this.url = url;
        }

        /// <summary>POSTs the body as JSON with the given headers; an HTTP error is returned, not thrown.</summary>
        public RequestRestResponse postRequest(Dictionary<string, string> headers, object body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json";
            foreach (KeyValuePair<string, string> header in headers)
            {
                request.Headers[header.Key] = header.Value;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            RequestRestResponse result = new RequestRestResponse();
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    result.statusCode = (int)response.StatusCode;
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                using (HttpWebResponse response = (HttpWebResponse)ex.Response)
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    result.statusCode = (int)response.StatusCode;
                    result.error = reader.ReadToEnd();
                }
            }
            return result;
        }
    }
}

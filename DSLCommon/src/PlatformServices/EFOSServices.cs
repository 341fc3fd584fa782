using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace DSLCommon.PlatformServices
{
    /// <summary>The latest SAT EFOS/EDOS list that the platform publishes: its version, the address of its JSON file and its date.</summary>
    public class EFOSLastResult
    {
        public string version { get; set; }
        public string url { get; set; }
        public string dateAdded { get; set; }
    }

    /// <summary>
    /// Client of the platform service that publishes the SAT's EFOS/EDOS list: getLastVersion asks the address in the
    /// appSetting "EFOSPlatformService" for the latest version (JSON {version, url, dateAdded}); getLastEfos downloads
    /// the list's JSON file.
    /// </summary>
    public class EFOSServices
    {
        public EFOSLastResult getLastVersion()
        {
            string json = Download(ConfigurationManager.AppSettings["EFOSPlatformService"]);
            return JsonConvert.DeserializeObject<EFOSLastResult>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
        }

        public string getLastEfos(string url)
        {
            return Download(url);
        }

        private static string Download(string url)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return client.DownloadString(url);
            }
        }
    }
}

using Newtonsoft.Json;
using System.Configuration;
using System.Net;
using System.Text;

namespace DSLCommon.PlatformServices
{
    /// <summary>The latest SAT EFOS/EDOS list that the platform publishes: its version, the address of its file and when it was added (yyyy-MM-ddTHH:mm:ssZ).</summary>
    public class EFOSLastResult
    {
        public string version { get; set; }
        public string url { get; set; }
        public string dateAdded { get; set; }
    }

    /// <summary>
    /// Client of the platform that publishes the SAT's EFOS/EDOS lists: the AppSetting
    /// EFOSLastVersionUrl is the address of the JSON of the latest version (EFOSLastResult), whose
    /// url gives the list itself as JSON.
    /// </summary>
    public class EFOSServices
    {
        public EFOSLastResult getLastVersion()
        {
            return JsonConvert.DeserializeObject<EFOSLastResult>(download(ConfigurationManager.AppSettings["EFOSLastVersionUrl"]));
        }

        /// <summary>The list of the version published at that address, as JSON text.</summary>
        public string getLastEfos(string url)
        {
            return download(url);
        }

        private static string download(string url)
        {
            using (WebClient client = new WebClient() { Encoding = Encoding.UTF8 })
            {
                return client.DownloadString(url);
            }
        }
    }
}

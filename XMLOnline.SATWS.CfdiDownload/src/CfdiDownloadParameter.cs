using XMLOnline.Schemas.SATWebService;

namespace XMLOnline.SATWS.CfdiDownload
{
    /// <summary>
    /// Where the platform listens (Url, UrlCriptoGateway: base addresses ending in "/"), whose
    /// documents (Rfc), the access token, and the e.firma (.cer, .key and its password).
    /// </summary>
    public class CfdiDownloadParameter
    {
        public string Url { get; set; }
        public string UrlCriptoGateway { get; set; }
        public string Rfc { get; set; }
        public string Token { get; set; }
        public string Password { get; set; }
        public string PathCert { get; set; }
        public string PathKey { get; set; }
    }

    /// <summary>
    /// The period and kind (1 emitted, 2 received) of a download request; the client fills Rfc.
    /// </summary>
    public class CfdiRequestConfig : RequestConfig
    {
    }
}

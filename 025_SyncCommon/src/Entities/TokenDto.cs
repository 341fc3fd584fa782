/*
 * Base fields shared by the request DTOs: a token, an Rfc and two URLs.
 */
namespace SyncCommon.Entities
{
    public class TokenDto
    {
        public string Token { get; set; }
        public string Rfc { get; set; }
        public string Url { get; set; }
        public string UrlCertificate { get; set; }
    }
}

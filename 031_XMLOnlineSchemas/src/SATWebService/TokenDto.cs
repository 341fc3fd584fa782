/*
 * Four string settings that RequestServiceParameters inherits and copies in its constructor.
 */
namespace XMLOnline.Schemas.SATWebService
{
    public class TokenDto
    {
        public string Token { get; set; }
        public string Rfc { get; set; }
        public string Url { get; set; }
        public string UrlCertificate { get; set; }
    }
}

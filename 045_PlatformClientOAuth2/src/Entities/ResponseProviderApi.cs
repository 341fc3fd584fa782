/*
 * One provider entry from the providers endpoint; GetUrls keeps only the first entry of the
 * returned list.
 */
namespace PlatformClientOAuth2.Entities
{
    public class ResponseProviderApi
    {
        public string authorizeUrl { get; set; }
        public string providerId { get; set; }
        public string providerName { get; set; }
        public string clientId { get; set; }
    }
}

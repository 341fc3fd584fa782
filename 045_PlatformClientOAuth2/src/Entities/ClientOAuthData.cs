/*
 * Request data deserialized from the caller's JSON and rebuilt for each platform call; each
 * request sets only the fields it needs and leaves the others null.
 */
namespace PlatformClientOAuth2.Entities
{
    public class ClientOAuthData
    {
        public string appKeyToken;
        public string appId;
        public string ProviderId;
        public string ProviderTypeId;
        public string refresh_token;
        public string clientId;
        public string email;
        public string version;
        public string code;
        public string redirectUri;
        public string configPath;
    }
}

/*
 * Token response shape. Access and refresh tokens, expiry, scope and type are all held as strings,
 * next to a metadata object.
 */
using System;

namespace PlatformClientOAuth2.Entities
{
    public class ResponseTokenApi
    {
        public string clientId { get; set; }
        public string providerId { get; set; }
        public string accessToken { get; set; }
        public string expiresIn { get; set; }
        public string refreshToken { get; set; }
        public string scope { get; set; }
        public string tokenType { get; set; }
        public string tokenId { get; set; }
        public AdditionalProp metadata { get; set; }
    }

    /// <summary>
    /// Metadata holder with three fixed, optional string slots and no other structure.
    /// </summary>
    public class AdditionalProp
    {
        public String additionalProp1 { get; set; }
        public String additionalProp2 { get; set; }
        public String additionalProp3 { get; set; }
    }
}

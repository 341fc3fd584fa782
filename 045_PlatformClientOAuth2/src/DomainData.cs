/*
 * A plain pair of a domain string and its URL, both held as public mutable fields.
 */
namespace PlatformClientOAuth2
{
    public class DomainData
    {
        public string domain;
        public string url;
    }
}

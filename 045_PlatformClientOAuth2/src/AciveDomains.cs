/*
 * Keeps DomainData entries in a private dictionary keyed by domain string, which starts empty for
 * each instance.
 */
using PlatformClientOAuth2;
using System.Collections.Generic;

namespace PlatformClientOAuth2
{
    public class AciveDomains
    {
        private Dictionary<string, DomainData> loadedDomains = new Dictionary<string, DomainData>();

        public void loadDomain(string domain)
        {
            bool exists = loadedDomains.ContainsKey(domain);
        }
    }
}

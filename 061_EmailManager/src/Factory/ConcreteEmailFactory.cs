/*
 * Chooses and builds the sender for one configured mail domain. The constructor looks the domain
 * up by provider name and keeps that entry, and every other method reads it. The name
 * checkProvider returns is what getEmailProvider expects: "gmail" picks the HTTP-based sender,
 * anything else the SMTP one.
 */
using EmailConfiguration;
using EmailManager.Providers;
using EmailManager.Util;
using System;

namespace EmailManager.Factory
{
    public class ConcreteEmailFactory : EmailFactory
    {
        private DSLCommon.EmailDomainData selectedDomain;
        public ConcreteEmailFactory(string provider)
        {
            // Runs before the lookup below; its return value is discarded.
            EmailConfigManager.Instance.getListEmailDomainData();
            selectedDomain = EmailConfigDictionary.getEmailDomainData(provider);
        }

        public override string checkProvider(string provider)
        {
            // Lower-casing first makes the match case-insensitive, so a host such as
            // "SMTP.GMAIL.COM" also maps to "gmail".
            if (selectedDomain.smtp.ToLower().Contains("gmail"))
            {
                return "gmail";
            }
            return provider;
        }

        public override bool existsDomain()
        {
            return EmailUtil.Instance.existsDomain(selectedDomain);
        }

        public override IEmailProvider getEmailProvider(String provider)
        {
            if (provider == "gmail")
            {
                return new EmailProviderSimple(selectedDomain);
            }
            return new EmailProviderMailkit(selectedDomain);
        }

        public override bool validDefaultCredentials()
        {
            return EmailUtil.Instance.validDefaultCredentials(selectedDomain);
        }
    }
}

using System;
using System.Xml.Serialization;

namespace DSLCommon
{
    /// <summary>A mail server (domain) that the delivery can send through.</summary>
    [Serializable]
    public class EmailDomainData
    {
        public string serverName { get; set; }
        public string smtp { get; set; }
        public int port { get; set; }
        public string userName { get; set; }
        public string password { get; set; }
    }

    /// <summary>The mail servers of the file that the Delivery setting EmailProvidersConfiguration names.</summary>
    [Serializable]
    [XmlRoot("EmailDomainDataList")]
    public class EmailDomainDataList
    {
        [XmlArrayItem("EmailDomainData")]
        public EmailDomainData[] emailDomainDataList { get; set; }
    }

    /// <summary>The components' settings (SaciConfig), read by component and key from their AppSettings.</summary>
    public class ConfigUtil
    {
        private static readonly ConfigUtil instance = new ConfigUtil();
        private readonly SaciConfig.Configuration configuration = new SaciConfig.Configuration();

        public static ConfigUtil Instance
        {
            get { return instance; }
        }

        public string getAppSettingValue(string component, string key)
        {
            return configuration.GetValueToString(component, "AppSettings", key);
        }
    }
}

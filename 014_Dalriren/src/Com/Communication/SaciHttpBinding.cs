/*
 * Turns a binding name from the service configuration into a WCF binding. GetBindingType and
 * GetSslBindingType map the name through ToEnum to a plain or an SSL SaciBindingType.
 * GetHttpBinding then builds a BasicHttpBinding for SOAP or a WebHttpBinding for REST, and
 * switches on transport security for the SSL kinds. Both builders raise every reader quota and
 * message size limit to int.MaxValue.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;

namespace Dalriren.Com.Communication
{
    class SaciHttpBinding
    {

        /// <summary>
        /// Create a binding configuration.
        /// </summary>
        /// <param name="type">Type of binding</param>
        /// <returns>Binding</returns>
        public static Binding GetHttpBinding(SaciBindingType type)
        {
            Binding binding = null;
            // Empty, or any kind without a case, leaves binding null. An SSL case builds the same
            // binding as its plain twin and only adds Transport security, so its endpoint needs an
            // https address.
            switch (type)
            {
                case SaciBindingType.Basic:
                    binding = GetBasicHttpBinding();
                    break;
                case SaciBindingType.SSLBasic:
                    binding = GetBasicHttpBinding();
                    ((BasicHttpBinding)binding).Security.Mode = BasicHttpSecurityMode.Transport;
                    break;
                case SaciBindingType.Web:
                    binding = GetWebHttpBinding();
                    break;
                case SaciBindingType.SSLWeb:
                    binding = GetWebHttpBinding();
                    ((WebHttpBinding)binding).Security.Mode = WebHttpSecurityMode.Transport;
                    break;
            }
            return binding;
        }

        /// <summary>
        /// Returns the binding type by parameter.
        /// </summary>
        /// <param name="type">Binding name</param>
        /// <returns>Binding type</returns>
        public static SaciBindingType GetBindingType(string type)
        {
            // Null or empty text gives Empty without calling ToEnum. Non-empty text that matches
            // no Binders member throws from Enum.Parse inside ToEnum.
            if (string.IsNullOrEmpty(type))
                return SaciBindingType.Empty;
            Binders binding = type.ToEnum<Binders>();
            SaciBindingType result = SaciBindingType.Empty;
            // Binders members other than BasicHttp and WebHttp map to Empty, which GetHttpBinding
            // turns into null.
            switch (binding)
            {
                case Binders.BasicHttp:
                    result = SaciBindingType.Basic;
                    break;
                case Binders.WebHttp:
                    result = SaciBindingType.Web;
                    break;

            }
            return result;
        }
        /// <summary>
        /// Same mapping as GetBindingType, but to the SSL kinds: text that parses to BasicHttp
        /// gives SSLBasic, WebHttp gives SSLWeb, and anything else gives Empty.
        /// </summary>
        public static SaciBindingType GetSslBindingType(string type)
        {
            if (string.IsNullOrEmpty(type))
                return SaciBindingType.Empty;
            Binders binding = type.ToEnum<Binders>();
            SaciBindingType result = SaciBindingType.Empty;
            switch (binding)
            {
                case Binders.BasicHttp:
                    result = SaciBindingType.SSLBasic;
                    break;
                case Binders.WebHttp:
                    result = SaciBindingType.SSLWeb;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Create the based binding
        /// </summary>
        /// <returns>BasicHttpBinding</returns>
        private static BasicHttpBinding GetBasicHttpBinding()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            // One int.MaxValue limit is used for the quotas, the message size and the buffer.
            // MaxBufferSize is kept equal to MaxReceivedMessageSize, which WCF requires in
            // buffered transfer mode.
            int maxValue = int.MaxValue;
            System.Xml.XmlDictionaryReaderQuotas quotas = new System.Xml.XmlDictionaryReaderQuotas
            {
                MaxArrayLength = maxValue,
                MaxStringContentLength = maxValue,
                MaxNameTableCharCount = maxValue,
                MaxDepth = maxValue,
                MaxBytesPerRead = maxValue
            };
            // The quotas object is assigned whole, so it replaces all the default reader quotas at
            // once.
            binding.ReaderQuotas = quotas;
            binding.MaxReceivedMessageSize = maxValue;
            binding.MaxBufferSize = maxValue;
            return binding;
        }

        /// <summary>
        /// Create the based binding
        /// </summary>
        /// <returns>WebHttpBinding</returns>
        private static WebHttpBinding GetWebHttpBinding()
        {
            // Built the same way as GetBasicHttpBinding, with the same int.MaxValue limits.
            WebHttpBinding binding = new WebHttpBinding();
            int maxValue = int.MaxValue;
            System.Xml.XmlDictionaryReaderQuotas quotas = new System.Xml.XmlDictionaryReaderQuotas
            {
                MaxArrayLength = maxValue,
                MaxStringContentLength = maxValue,
                MaxNameTableCharCount = maxValue,
                MaxDepth = maxValue,
                MaxBytesPerRead = maxValue
            };
            binding.ReaderQuotas = quotas;
            binding.MaxReceivedMessageSize = maxValue;
            binding.MaxBufferSize = maxValue;
            return binding;
        }
    }
}

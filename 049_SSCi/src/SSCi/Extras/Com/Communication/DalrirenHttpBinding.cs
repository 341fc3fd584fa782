/*
 * Builds WCF bindings from the Binding text of a service entry. GetBindingType or
 * GetSslBindingType first turns that text into a SaciBindingType through ToEnum on Binders.
 * GetHttpBinding then creates a SOAP BasicHttpBinding or a REST WebHttpBinding, and for the SSL
 * variants it switches to transport security. Both builders raise every reader quota and message
 * size to Int32.MaxValue.
 */
using System;
using System.Xml;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Dalriren.Com.Communication;

namespace SSCi.Extras.Com.Communication
{
    class DalrirenHttpBinding
    {
        public static Binding GetHttpBinding(SaciBindingType type)
        {
            Binding binding = null;
            // A type with no matching case leaves binding null, and null is returned.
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

        public static SaciBindingType GetBindingType(string type)
        {
            // Null or empty text picks the plain SOAP binding without calling ToEnum.
            if (String.IsNullOrEmpty(type))
            {
                return SaciBindingType.Basic;
            }
            // Text that matches neither a StringValue nor a member name makes ToEnum throw, so an
            // unknown binding fails the caller.
            Binders tipo = type.ToEnum<Binders>();
            SaciBindingType bindingType = SaciBindingType.Basic;
            // Binders.Empty falls through and yields Basic.
            switch (tipo)
            {
                case Binders.BasicHttp:
                    bindingType = SaciBindingType.Basic;
                    break;
                case Binders.WebHttp:
                    bindingType = SaciBindingType.Web;
                    break;
                default:
                    break;
            }
            return bindingType;
        }

        public static SaciBindingType GetSslBindingType(string type)
        {
            if (String.IsNullOrEmpty(type))
            {
                // When SSL is requested, missing text defaults to the secure SOAP binding.
                return SaciBindingType.SSLBasic;
            }
            Binders tipo = type.ToEnum<Binders>();
            // Binders.Empty yields the non-SSL Basic type here, not SSLBasic.
            SaciBindingType bindingType = SaciBindingType.Basic;
            switch (tipo)
            {
                case Binders.BasicHttp:
                    bindingType = SaciBindingType.SSLBasic;
                    break;
                case Binders.WebHttp:
                    bindingType = SaciBindingType.SSLWeb;
                    break;
                default:
                    break;
            }
            return bindingType;
        }

        private static BasicHttpBinding GetBasicHttpBinding()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            // Int32.MaxValue, so the only limit left is what an int can hold.
            int value = 2147483647;
            XmlDictionaryReaderQuotas quotas = new XmlDictionaryReaderQuotas();
            quotas.MaxArrayLength = value;
            quotas.MaxStringContentLength = value;
            quotas.MaxNameTableCharCount = value;
            quotas.MaxDepth = value;
            quotas.MaxBytesPerRead = value;

            binding.ReaderQuotas = quotas;
            binding.MaxReceivedMessageSize = value;
            // MaxBufferSize is kept equal to MaxReceivedMessageSize, which WCF requires for the
            // default buffered transfer mode.
            binding.MaxBufferSize = value;
            return binding;
        }

        private static WebHttpBinding GetWebHttpBinding()
        {
            WebHttpBinding binding = new WebHttpBinding();
            // Same limits as GetBasicHttpBinding. Change both quota blocks together so SOAP and
            // REST hosts stay alike.
            int value = 2147483647;
            XmlDictionaryReaderQuotas quotas = new XmlDictionaryReaderQuotas();
            quotas.MaxArrayLength = value;
            quotas.MaxStringContentLength = value;
            quotas.MaxNameTableCharCount = value;
            quotas.MaxDepth = value;
            quotas.MaxBytesPerRead = value;

            binding.ReaderQuotas = quotas;
            binding.MaxReceivedMessageSize = value;
            binding.MaxBufferSize = value;
            return binding;
        }
    }
}

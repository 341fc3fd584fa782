using System;
using System.Xml;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Dalriren.Com.Enumeradores;

namespace SSCi.Extras.Com.Communication
{
    class DalrirenHttpBinding
    {
        /// <summary>
        /// Returns null for any type outside the four handled cases.
        /// </summary>
        public static Binding GetHttpBinding(DalrirenBindingType type)
        {
            Binding binding = null;
            switch (type)
            {
                case DalrirenBindingType.Basic:
                    binding = GetBasicHttpBinding();
                    break;
                case DalrirenBindingType.SSLBasic:
                    binding = GetBasicHttpBinding();
                    ((BasicHttpBinding)binding).Security.Mode = BasicHttpSecurityMode.Transport;
                    break;
                case DalrirenBindingType.Web:
                    binding = GetWebHttpBinding();
                    break;
                case DalrirenBindingType.SSLWeb:
                    binding = GetWebHttpBinding();
                    ((WebHttpBinding)binding).Security.Mode = WebHttpSecurityMode.Transport;
                    break;
            }
            return binding;
        }

        public static DalrirenBindingType GetBindingType(string type)
        {
            // Null or empty falls back to plain basic binding rather than failing.
            if (String.IsNullOrEmpty(type))
            {
                return DalrirenBindingType.Basic;
            }
            Binders tipo = type.ToEnum<Binders>();
            DalrirenBindingType bindingType = DalrirenBindingType.Basic;
            // Binders members other than Basic and Web fall through and yield Basic.
            switch (tipo)
            {
                case Binders.Basic:
                    bindingType = DalrirenBindingType.Basic;
                    break;
                case Binders.Web:
                    bindingType = DalrirenBindingType.Web;
                    break;
                default:
                    break;
            }
            return bindingType;
        }

        public static DalrirenBindingType GetSslBindingType(string type)
        {
            // Null or empty defaults to the secure basic binding.
            if (String.IsNullOrEmpty(type))
            {
                return DalrirenBindingType.SSLBasic;
            }
            Binders tipo = type.ToEnum<Binders>();
            // Unhandled Binders members yield the non-SSL Basic type here, not SSLBasic.
            DalrirenBindingType bindingType = DalrirenBindingType.Basic;
            switch (tipo)
            {
                case Binders.Basic:
                    bindingType = DalrirenBindingType.SSLBasic;
                    break;
                case Binders.Web:
                    bindingType = DalrirenBindingType.SSLWeb;
                    break;
                default:
                    break;
            }
            return bindingType;
        }

        private static BasicHttpBinding GetBasicHttpBinding()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            // Int32.MaxValue, so every reader quota and message size limit is effectively lifted.
            int value = 2147483647;
            XmlDictionaryReaderQuotas quotas = new XmlDictionaryReaderQuotas();
            quotas.MaxArrayLength = value;
            quotas.MaxStringContentLength = value;
            quotas.MaxNameTableCharCount = value;
            quotas.MaxDepth = value;
            quotas.MaxBytesPerRead = value;

            binding.ReaderQuotas = quotas;
            binding.MaxReceivedMessageSize = value;
            // MaxBufferSize must equal MaxReceivedMessageSize under buffered transfer, so both are
            // set together.
            binding.MaxBufferSize = value;
            return binding;
        }

        private static WebHttpBinding GetWebHttpBinding()
        {
            WebHttpBinding binding = new WebHttpBinding();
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

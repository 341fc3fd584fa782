/*
 * Builds a WCF BasicHttpBinding with its reader quotas and both message size limits set to
 * Int32.MaxValue, so large SOAP messages are not rejected by the default limits.
 */
using System;
using System.ServiceModel;

namespace Dalriren.Com.Communication
{
    class SaciBasicHttpBinding
    {
        public static BasicHttpBinding GetBasicHttpBinding() {
            BasicHttpBinding binding = new BasicHttpBinding();
            int maxSizeInt = Int32.MaxValue;

            System.Xml.XmlDictionaryReaderQuotas qoutas= new System.Xml.XmlDictionaryReaderQuotas();
            qoutas.MaxArrayLength = maxSizeInt;
            qoutas.MaxStringContentLength = maxSizeInt;
            qoutas.MaxNameTableCharCount = maxSizeInt;
            qoutas.MaxDepth = maxSizeInt;
            qoutas.MaxBytesPerRead = maxSizeInt;
            binding.ReaderQuotas = qoutas;
            binding.MaxReceivedMessageSize = maxSizeInt;
            // Buffered transfer mode, the default, requires this to equal MaxReceivedMessageSize.
            binding.MaxBufferSize = maxSizeInt;
            
            return binding;
        }
    }
}

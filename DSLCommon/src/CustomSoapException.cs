using System;
using System.Web.Services.Protocols;
using System.Xml;

namespace DSLCommon
{
    /// <summary>Builds the SOAP fault that a storage operation throws to its client.</summary>
    public static class CustomSoapException
    {
        public enum FaultCode
        {
            Client,
            Server,
            /// <summary>An error of the application (sent as a server fault).</summary>
            ApplicationError
        }

        public static SoapException RaiseException(string uri, string message, FaultCode code, Exception inner)
        {
            XmlQualifiedName faultCode = code == FaultCode.Client ? SoapException.ClientFaultCode : SoapException.ServerFaultCode;
            return new SoapException(message, faultCode, uri, inner);
        }
    }
}

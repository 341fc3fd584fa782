/*
 * Runs one stamping request end to end. It checks the configuration, finds the Document entry by
 * the XML's root element, and passes the request to the stamping client with that entry's XSLT
 * file. The client's outputs are then copied into a StampingResult. Errors raised during stamping
 * are not rethrown; they are recorded in the result as a Warning with a composed message. The
 * result, the chosen client and the stamped XML live in instance fields that every call
 * overwrites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Web.Services.Protocols;
using System.Xml;
using ComponenteFiscal.Domain;
using ComponenteFiscal.Domain.Schemas;
using ComponenteFiscal.Interfaces;
using ComponenteFiscal.Utilities;

namespace ComponenteFiscal.Stamping
{
    public class StampingManager : IStamping
    {
        #region DEPENDENCIES

        /// <summary>
        /// Only StampingClient_3_2 is registered, and StampDocument takes the first entry without
        /// consulting IsValue.
        /// </summary>
        private List<IStampingClient> clients = new List<IStampingClient>
        {
            new StampingClient_3_2(),
        };

        private StampingResult r1;

        private String xmlstr;

        private List<String> errors;

        private IStampingClient client;

        #endregion

        #region INTERFACES METHODS

        public StampingResult StampDocument(StampingConfiguration configuration, Documents documentConfiguration)
        {
            r1 = new StampingResult { result = new ActionResult() };

            // This check sits outside the try block, so missing connection or license settings are
            // thrown to the caller instead of becoming a Warning. SenderConfig is not checked
            // here; a null one fails inside the try.
            if (configuration == null || configuration.Connection == null || configuration.LicenseConfig == null)
            {
                throw new InternalException("La configuración necesaria para efectuar el Timbrado no se ha ingresado.", (int)ExceptionType.DataError);
            }
            try
            {
                // ServicePointManager is process-wide. This callback, which accepts a server
                // certificate only when there are no SSL policy errors, applies to every HTTPS
                // connection in the process from here on.
                ServicePointManager.ServerCertificateValidationCallback =delegate ( object parent, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors ){ return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };

                XmlUtil xmlUtil = new XmlUtil();

                //Obtiene Documento
                Document documentConfig = SchemaConfig.getDocumentByName(xmlUtil.getRootElementName(configuration.SenderConfig.XmlDocument), documentConfiguration);
                if (documentConfig == null)
                {
                    throw new InternalException("No se ha configurado el Documento según el XML ingresado.", (int)ExceptionType.ConfigurationError);
                }

                this.client = this.clients.First();

                client.GetStamp(configuration, documentConfig.XSLTfile);

                this.r1.tfd = client.TFD;
                this.r1.informacionAdicional = client.InformacionAdicional;
                this.r1.informacionSaldo = client.InformacionSaldo;
                this.r1.tfdString = client.StrTFD;
                this.r1.result.Status = Status.Success;
                this.xmlstr = client.Xml;
            }
            catch (Exception e)
            {
                this.setError(e);
            }
            return r1;
        }

        #endregion
        
        #region PRIVATE METHODS

        /// <summary>
        /// Sets the status to Warning for any caught exception. For a WCF fault the message becomes
        /// the inner text of the fault detail, and for a SOAP exception the inner text of Detail. A
        /// failure while reading either leaves the message as passed in.
        /// </summary>
        private void setError(Exception error, String message = "")
        {
            if (errors == null)
            {
                errors = new List<String>();
            }
            this.r1.result.Status = Status.Warning;

            if (error.GetType().Name.Contains("FaultException"))
            {
                try
                {
                    message = ((FaultException)error).CreateMessageFault().GetDetail<XmlElement>().InnerText;
                }
                catch (Exception)
                {
                }
            }

            if (error.GetType().Name.Contains("Soap"))
            {
                try
                {
                    message = ((SoapException)error).Detail.InnerText;
                }
                catch (Exception)
                {
                }
            }
            // Example: an exception with message "Timeout" and no inner exception yields
            // "Exception: Timeout. | Message: ". With an inner exception, its full ToString comes
            // first, then " | " and the outer message.
            this.r1.result.Error = new Error
            {
                Message = string.Format("Exception: {0}. | Message: {1}",
                    error != null ? error.InnerException != null ? error.InnerException?.ToString() + " | " + error.Message : error.Message : "NO_EXCEPTION",
                    message),
            };
        }

        #endregion
        
    }
}

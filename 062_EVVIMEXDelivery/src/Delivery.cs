/*
 * Serves the delivery REST contract with two operations. BuildPDF fetches a stored document's
 * contents and returns the PDF among them. SendEmail checks the request and the domain, then sends
 * through a provider from the email factory. Both run their checks through ErrorHandlerService
 * inside one try. They turn a StorageException into a 400 with its details and any other exception
 * into a 500, and write errors and JSON results through response. The headers are set on
 * WebOperationContext.Current, so both operations need a live WCF web request.
 */
using ContentManager;
using ContentManager.Entities;
using DSLCommon.ErrorHandling;
using DSLCommon.Parameters;
using EmailManager;
using EmailManager.Factory;
using EVVIMEXDelivery.ErrorHandling;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel.Web;
using System.Text;

namespace EVVIMEXDelivery
{
    /// <summary>
    /// Entrega de documentos del ADD: el servicio REST de entrega (051) la obtiene de la fábrica
    /// (056) con la llave "EVVIMEXDelivery".
    /// </summary>
    public class Delivery : IDeliveryRestService.IWebApiConfig
    {
        /// <summary>
        /// Content type of every reply built by response; a delivered PDF instead carries the
        /// stored content's own type.
        /// </summary>
        private string _contentTypeJson = "application/json";

        /// <summary>
        /// Entrega el PDF guardado para el documento (contenido "other" del ADD, 053) de una empresa
        /// registrada en el directorio.
        /// </summary>
        public Stream BuildPDF(string guidCompany, InputDeliveryPdf data)
        {
            string method = MethodBase.GetCurrentMethod().Name;
            LoggerMessage<Delivery>.loggerStart(method, "Inicia la entrega del PDF", this);
            try
            {
                ErrorHandlerService<Delivery>.validGuidCompany(guidCompany, method, this);
                if (data == null)
                {
                    ErrorHandlerService<Delivery>.invalidParameter(method, this);
                }
                ErrorHandlerService<Delivery>.validGuid(data.guiddocumento, method, this);

                IContentManager contentManager = new ContentManager.ContentManager();
                // One search entry: the requested document's guid, looked up among contents of
                // type OTHER.
                List<DocumentSearch> search = new List<DocumentSearch> { new DocumentSearch { guidDocument = data.guiddocumento, dbDocumentType = DBDocumentType.OTHER } };
                IEnumerable<ContentDocument> contents = contentManager.getContentDocs(guidCompany, search);
                // Exact, case-sensitive match on the content type: a content stored as
                // "application/PDF" is not picked, and among several matches the first wins.
                ContentDocument pdf = contents == null ? null : contents.FirstOrDefault(c => c.contentType == "application/pdf");
                if (pdf == null)
                {
                    ErrorHandlerService<Delivery>.invalidParameter(method, this);
                }
                LoggerMessage<Delivery>.loggerStop(method, "Termina la entrega del PDF", this);
                WebOperationContext.Current.OutgoingResponse.ContentType = pdf.contentType;
                // The stored stream is returned as it is, with no ContentLength set, unlike the
                // JSON replies.
                return pdf.content;
            }
            catch (StorageException ex)
            {
                // A StorageException returns 400 with its details; this catch has to stay ahead of
                // the general one.
                return response(HttpStatusCode.BadRequest, ex.details);
            }
            catch (Exception ex)
            {
                // Any other exception becomes a 500 whose body is what defaultException builds
                // from the method name and message.
                return response(HttpStatusCode.InternalServerError, ErrorHandlerService<Delivery>.defaultException(method, ex.Message, this));
            }
        }

        /// <summary>
        /// Envía un correo por el dominio configurado (EmailProvidersConfiguration): con las
        /// credenciales del dominio cuando la petición no trae usuario ni contraseña, con las de la
        /// petición, o con su token OAuth2.
        /// </summary>
        public Stream SendEmail(string domain, InputMailDocument emailData)
        {
            string method = MethodBase.GetCurrentMethod().Name;
            LoggerMessage<Delivery>.loggerStart(method, "Inicia el envío del correo", this);
            try
            {
                ErrorHandlerService<Delivery>.invalidData(emailData, method, this);
                ErrorHandlerService<Delivery>.invalidEmailConfiguration(emailData, method, this);

                EmailFactory emailFactory = new ConcreteEmailFactory(domain);
                // The domain is checked before the credential checks below, which consult the same
                // factory.
                ErrorHandlerService<Delivery>.invalidEmailDomain(emailFactory.existsDomain(), method, this);

                // Stays false on the OAuth path; it is the flag handed to sendEmail.
                bool defaultCredentials = false;
                if (emailData.emailConfiguration.isOauth)
                {
                    ErrorHandlerService<Delivery>.invalidToken(emailData.emailConfiguration.token, method, this);
                }
                else
                {
                    defaultCredentials = ErrorHandlerService<Delivery>.defaultEmailCredentials(emailData.emailConfiguration.userName, emailData.emailConfiguration.password);
                    if (defaultCredentials)
                    {
                        ErrorHandlerService<Delivery>.invalidDefaultCredentials(emailFactory, method, this);
                    }
                    else
                    {
                        // With the request's own credentials, the user name must be an address the
                        // factory accepts and the password must pass its own check.
                        ErrorHandlerService<Delivery>.invalidAddressStructure(emailFactory, emailData.emailConfiguration.userName, method, this);
                        ErrorHandlerService<Delivery>.invalidEmailPassword(emailData.emailConfiguration.password, method, this);
                    }
                }

                // checkProvider's result for the domain chooses which provider getEmailProvider
                // returns.
                IEmailProvider emailProvider = emailFactory.getEmailProvider(emailFactory.checkProvider(domain));
                if (!emailProvider.sendEmail(defaultCredentials, emailData))
                {
                    // Thrown inside the try, so the general catch turns a failed send into a 500
                    // carrying this message through defaultException.
                    throw new Exception("No fue posible enviar el correo");
                }
            }
            catch (StorageException ex)
            {
                return response(HttpStatusCode.BadRequest, ex.details);
            }
            catch (Exception ex)
            {
                return response(HttpStatusCode.InternalServerError, ErrorHandlerService<Delivery>.defaultException(method, ex.Message, this));
            }
            // Reached only after a successful send; the error paths return from the catch blocks
            // without this log.
            LoggerMessage<Delivery>.loggerStop(method, "Termina el envío del correo", this);
            return response(HttpStatusCode.OK, new { result = true, process = "SendEmail" });
        }

        /// <summary>
        /// Escribe el objeto como JSON en la respuesta con el estado dado.
        /// </summary>
        private Stream response(HttpStatusCode status, object value)
        {
            // With default Json.NET settings the success object becomes
            // {"result":true,"process":"SendEmail"}, 37 UTF-8 bytes, so ContentLength is 37.
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
            WebOperationContext.Current.OutgoingResponse.StatusCode = status;
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = bytes.Length;
            return new MemoryStream(bytes);
        }
    }
}

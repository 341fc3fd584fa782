/*
 * The WCF contract for the delivery service, in which every operation takes the session guid
 * first. The seven Deliver operations other than DeliverMailBase share one set of inputs: document
 * guid, document types, template and fix settings. They differ only in where the result goes and
 * what comes back. The other operations manage mail provider settings or work on one stored
 * document or a list of them.
 */
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using DSLCommon;
using DSLCommon.Utilities;

namespace Delivery
{
    /// <summary>
    /// The delivery service: a stored document rendered in the asked formats and delivered by FTP,
    /// e-mail, as a file, a stream or a temporary URL; stored documents exported as a zip; the mail
    /// providers' settings. Hosted by the SACi server (ServiceLoader.xml).
    /// </summary>
    [ServiceContract]
    public interface IDelivery
    {
        [OperationContract]
        void DeliverFTP(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings, ConnectionSettings connectionSettings);

        /// <summary>
        /// Has the same inputs as DeliverFTP, but takes a MailDocument in place of FTP connection
        /// settings.
        /// </summary>
        [OperationContract]
        void DeliverMail(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings, MailDocument mailDocument);

        /// <summary>
        /// Takes the same inputs as DeliverMail, plus an int compressedType.
        /// </summary>
        [OperationContract]
        void DeliverMail2(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings, MailDocument mailDocument, int compressedType);

        /// <summary>
        /// Returns the rendered result as a single FileData to the caller.
        /// </summary>
        [OperationContract]
        FileData DeliverFile(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings);

        /// <summary>
        /// Returns a list of FileData, and also takes compressedType.
        /// </summary>
        [OperationContract]
        List<FileData> DeliverFiles(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings, int compressedType);

        /// <summary>
        /// Returns a Stream rather than a FileData holding all the bytes.
        /// </summary>
        [OperationContract]
        Stream DeliverFileStreaming(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings);

        /// <summary>
        /// Returns only a string, not the file content.
        /// </summary>
        [OperationContract]
        string DeliverFileUrl(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings);

        /// <summary>
        /// Takes no document or render settings, only the session and the mail itself.
        /// </summary>
        [OperationContract]
        void DeliverMailBase(string guidSession, MailDocument mailDocument);

        [OperationContract]
        List<MailConfigsMailConfig> GetMailConfig(string guidSession);

        /// <summary>
        /// Whether the provider is added or removed depends on saveType; the call reports the
        /// outcome as a bool.
        /// </summary>
        [OperationContract]
        bool SaveMailConfig(string guidSession, MailConfigsMailConfig conToSave, SaveType saveType);

        [OperationContract]
        string ViewFileExplorer(string guidSession, string guidDocument);

        [OperationContract]
        string GetPDF(string guidSession, string guidDocument);

        [OperationContract]
        string SetFileExplorer(string guidSession, string guidDocument, string pathFile);

        /// <summary>
        /// Takes a list of document guids, not one, and returns a string.
        /// </summary>
        [OperationContract]
        string ExportDocuments(string guidSession, List<string> guidDocuments);

        /// <summary>
        /// Like ExportDocuments, this takes a list of guids, plus an int option.
        /// </summary>
        [OperationContract]
        string GetDocumentsSelectedDoctosDigitales(string guidSession, List<string> guidDocuments, int option);
    }
}

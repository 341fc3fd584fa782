/*
 * Declares a WCF service contract whose name, namespace and per-operation Action and ReplyAction
 * are fixed by attribute. As a result, messages match the service endpoint whatever this
 * interface's .NET namespace is. Every operation uses XmlSerializer with faults supported. All but
 * SetDocuments_out are RPC style with plain parameters, while SetDocuments_out exchanges request
 * and response wrapper types in the default document style.
 */
using System.ServiceModel;
using TorvoTo.FiscalServices;

namespace FiscalServices
{
    /// <summary>
    /// The fiscal service's contract as 046's client (TorvoTo.FiscalServices.IStampService) calls it: the same
    /// contract name, namespace, actions and formats, with only the operations that the site (034) and the
    /// reporting service (039) call. Its data types are 046's.
    /// </summary>
    [ServiceContract(Name = "IStampService", Namespace = "http://tempuri.org/")]
    public interface IStampService
    {
        /// <summary>
        /// Reads the progress of a queued set of documents, given session and queue identifiers as
        /// strings.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IStampService/GetProgressSetDocuments", ReplyAction = "http://tempuri.org/IStampService/GetProgressSetDocumentsResponse")]
        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true)]
        QueueProgress GetProgressSetDocuments(string guidSession, string guidQueue);

        /// <summary>
        /// The MetadataType argument states which kind of document is meant.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IStampService/GetOriginalString", ReplyAction = "http://tempuri.org/IStampService/GetOriginalStringResponse")]
        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true)]
        string GetOriginalString(string guidSession, string guidDocument, MetadataType documentType);

        [OperationContract(Action = "http://tempuri.org/IStampService/GetValidationDocument", ReplyAction = "http://tempuri.org/IStampService/GetValidationDocumentResponse")]
        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true)]
        ValidationDocument GetValidationDocument(string guidSession, string guidDocument);

        /// <summary>
        /// Yes/no counterpart of GetValidationDocument, taking the same arguments.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IStampService/HasValidationDocument", ReplyAction = "http://tempuri.org/IStampService/HasValidationDocumentResponse")]
        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true)]
        bool HasValidationDocument(string guidSession, string guidDocument);

        /// <summary>
        /// Takes only a list name and no session identifier, as does startDownloadList.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IStampService/getStatusMetadataInfo", ReplyAction = "http://tempuri.org/IStampService/getStatusMetadataInfoResponse")]
        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true)]
        InformationList getStatusMetadataInfo(string NameList);

        /// <summary>
        /// Returns void but is not marked IsOneWay, so the call still waits for the reply message.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IStampService/startDownloadList", ReplyAction = "http://tempuri.org/IStampService/startDownloadListResponse")]
        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true)]
        void startDownloadList(string NameList);

        /// <summary>
        /// The issued flag travels as an int, not a bool.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IStampService/SetDocuments_web", ReplyAction = "http://tempuri.org/IStampService/SetDocuments_webResponse")]
        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true)]
        string SetDocuments_web(string guidSession, string objectPath, int isIssued, MetadataChargingProcess metaData);

        /// <summary>
        /// No Style is given, so this operation uses document style, taking a wrapper request and
        /// returning its response type.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IStampService/SetDocuments_out", ReplyAction = "http://tempuri.org/IStampService/SetDocuments_outResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetDocuments_outResponse SetDocuments_out(SetDocuments_outRequest request);
    }
}

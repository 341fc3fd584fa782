/*
 * Declares the calls a client makes against the storage REST service: validating or uploading an
 * XML file, updating a document's metadata, paging through stored data and reading storage info,
 * each returning a ResponseRestCaller.
 */
using System.Collections.Generic;
using SyncCommon;


namespace SACiInterface
{
    public interface ISaciConsummer
    {
        ResponseRestCaller saciValidateXmlDocument(string docPath, string guidCompany, string docType, string rfc, string appType);
        ResponseRestCaller saciAddXmlDocument(string docPath, string guidCompany, string docType, string appType);
        ResponseRestCaller saciUpdateDocumentMetadata(string guidCompany, string guidDocument, Dictionary<string, string> metadata, string appType);
        ResponseRestCaller saciGetDatas(string guidCompany, object queryset, List<string> fields, string docType, int page, int rpp, string appType);
		ResponseRestCaller saciGetStorageInfo(string guidCompany, string appType);
    }
}

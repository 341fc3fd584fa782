/*
 * Stores, deletes and reads a company's documents and certificates in the SQL storage, with the
 * session's GuidDSL naming the company index each call works on. Uploads go from a binary file of
 * UploadDocument through SetDocuments, which builds each document's metadata XML and hands it,
 * Base64-encoded, to IndexFile; UpdateFile and UpdateFileToStamp reuse that path. Deletion runs
 * from DeleteDocumentsCFDI through DeleteDocumentCFDI to DeleteFile, which finds rows by a quoted
 * guid keyword and removes each through a stored procedure and the content manager.
 * ValidateDeleteDocumentsCFDI decides beforehand which guids may be deleted. Repositories live in
 * instance fields, several reassigned per call and so shared across calls on one instance, and
 * most public methods pass failures to DSLErrorHandler.HandleError and, where it returns, give
 * back a default value.
 */
using System.Collections.Generic;
using System.Linq;
using DSLCommon;
using DSLCommon.Entities;
using DSLCommon.Utilities;
using StorageBaseEntities;
using SaciEntities.Sessions.Etc;
using StorageInterface;
using System.Reflection;
using System.Collections;
using DSLCommon.SQLStorage;
using DigitalStorageRepository.StoredProc;
using System;
using SaciEntities.Security;
using SQLStorage.Repository;

using CFDI = DSLCommon.CFDI;
using CFD = DSLCommon.CFD;
using Newtonsoft.Json;
using System.IO;
using ContentManager.Entities;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SQLStorage
{

    #region Class

    public partial class Storage : DigitalStorageBase
    {
        #region SetDocumentsZip
        /// <summary>
        /// Reads the serialized upload list from objectPath, then builds and indexes the metadata
        /// of each document in turn. A document that IndexFile fails to store is not added to the
        /// returned list here.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<string> SetDocuments(string guidSession, string objectPath)
        {
            List<string> ListFilesError = new List<string>();
            try
            {
                #region parameters
                ObSession ob = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                List<UploadDocument> listUploadDocument = new List<UploadDocument>();

                FileUtils fileUtils = new FileUtils("", objectPath);
                listUploadDocument = fileUtils.ReadBinaryFile<List<UploadDocument>>();
                #endregion
                _storedProcOps = new Repository.StoredProc.StoredProcOperations("");
                _storedProcOps.OnStoredProcFailEvenHandler += (object sender, StoredProcFailEventArgs args) =>
                {
                    throw new Exception("", args.StoredProcException);
                };

                foreach (var item in listUploadDocument)
                {
                    // Each upload's bytes are decompressed and read as UTF-8, and the resulting
                    // text decides its type. A guid is generated only when the upload carries
                    // none, so the index file name below always has a guid.
                    item.fileDecompressed = System.Text.Encoding.UTF8.GetString(Serializer.Decompress(item.fileCompressed));
                    item.type = Util.ClassifiedDocument(item.fileDecompressed);
                    if (string.IsNullOrEmpty(item.guidDocument))
                    {
                        item.guidDocument = System.Guid.NewGuid().ToString();
                    }
                    // UTF-8 decoding keeps a leading byte-order mark as the character U+FEFF.
                    // Trimming it means the XML parser sees the document's first real character.
                    XmlElement body = Serializer.GetXMLElement(item.fileDecompressed.TrimStart('\uFEFF'));
                    // The hash is taken from the re-serialized body element rather than the raw
                    // upload text. The Document wrapper marks the body as XML and is serialized,
                    // then parsed back, so that Metadata holds it as an XmlElement.
                    DSLCommon.Metadata metadata = new DSLCommon.Metadata { GuidDocument = item.guidDocument, Type = item.type, Hash = Util.GetHashCodeFromString(Serializer.SerializeObject<XmlElement>(body)), Document = Serializer.GetXMLElement(Serializer.SerializeObject(new DSLCommon.Document { Type = DSLCommon.DocumentType.XML, Body = body })) };
                    // The metadata is serialized, encoded as UTF-8 and then Base64, which is the
                    // form IndexFile decodes. For example, guidDocument "abc" is indexed under the
                    // file name "abc.xml" in the company's index.
                    IndexFile(ob.ControlTagSaci.GuidDSL, item.guidDocument + ".xml", Convert.ToBase64String(Encoding.UTF8.GetBytes(Serializer.SerializeObject(metadata))));
                }
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return ListFilesError;
        }

        /// <summary>
        /// The document's metadata XML arrives in Base64, as the file index takes it; Document.InsUpd
        /// inserts it, or overwrites the document of the same guid. The record id, -1 when none.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override double IndexFile(string indexName, string fileName, string streamFileBase64)
        {
            // Stays -1 unless Create returns an id. UpdateFile reads -1 as failure, so a failed
            // save that HandleError lets return shows up there as false.
            double result = -1;
            try
            {
                DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el guardado de " + fileName + " en " + indexName, this);
                // A fresh repository is built for the index named in this call and kept in the
                // shared field, replacing the one from any earlier call.
                _crudIndexRepository = new Repository.Index.CRUDIndexRepository(indexName);
                // Base64 and then UTF-8 decoding reverse the encoding SetDocuments applied, so
                // Create receives the plain metadata XML text.
                result = _crudIndexRepository.Create(fileName, Encoding.UTF8.GetString(Convert.FromBase64String(streamFileBase64)));
                DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina el guardado de " + fileName + " en " + indexName, this);
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return result;
        }

        /// <summary>
        /// The keyword ("guid:...") names the document that the new metadata carries, which
        /// Document.InsUpd overwrites; false when it recorded nothing.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool UpdateFile(string indexName, string keyword, string newfileName, string newStreamFileBase64)
        {
            // Any id other than -1 counts as success.
            return IndexFile(indexName, newfileName, newStreamFileBase64) != -1;
        }

        /// <summary>
        /// Same result as UpdateFile for the same arguments; the stamp variant adds no step of its
        /// own.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool UpdateFileToStamp(string indexName, string keyword, string newfileName, string newStreamFileBase64)
        {
            return UpdateFile(indexName, keyword, newfileName, newStreamFileBase64);
        }
        #endregion

        

        #region DeleteDocumentCFDI

        /// <summary>
        /// Deletes the documents that the keyword finds (DocumentoCFDI.Delete), with their content;
        /// deleleFile false keeps the content's file. True when it found any.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override bool DeleteFile(string indexName, string keyword, bool deleleFile)
        {
            try
            {
                // The handler rethrows a stored procedure's exception, so a failed Delete leaves
                // the loop at once. Documents deleted before that failure stay deleted, since
                // nothing here reverses them.
                _storedProcOps = new Repository.StoredProc.StoredProcOperations(indexName);
                _storedProcOps.OnStoredProcFailEvenHandler += (s, a) => { throw a.StoredProcException; };

                // Each row found by the keyword is a JSON array of IndexTerm name/value pairs for
                // one indexed document.
                QueryViewerRows rows = new Repository.Index.QueryViewerRowsRepository(indexName).GetResult(new DigitalStorageRepository.Parameters.Index.SearchDocumentParameter { IndexName = indexName, Keyword = keyword });
                foreach (string row in rows.rows)
                {
                    List<IndexTerm> terms = JsonConvert.DeserializeObject<List<IndexTerm>>(row);
                    // When a row has no GuidDocument term, FirstOrDefault yields null and that
                    // null is what reaches the stored procedure.
                    string guid = terms.Where(t => t.Name == "GuidDocument").Select(t => t.Value).FirstOrDefault();
                    _storedProcOps.Delete(new DigitalStorageRepository.Parameters.StoredProc.DeleteDocumentCFDIParameter { GuidDocumento = guid });
                    // The last argument is the negation of deleleFile, so the true passed by
                    // DeleteDocumentCFDI reaches the content manager as false. A missing Type_Ext
                    // term is sent as an empty string.
                    new ContentManager.ContentManager().deleteContentDoc(indexName, guid, terms.Where(t => t.Name == "Type_Ext").Select(t => t.Value).FirstOrDefault() ?? string.Empty, !deleleFile);
                }

                // The log entry is written even when the search found nothing.
                SaciLog.Logger.Write(new SaciLog.LogEntry("Se eliminaron archivos del indice " + indexName + " con la siguiente búsqueda: " + keyword, "Exception", 1, 1, SaciLog.TraceEventType.Information, "DigitalStorage", null));
                // For example, a keyword that matches two rows deletes both and returns true,
                // while one that matches none deletes nothing and returns false.
                return rows.rows.Count > 0;
            }
            catch (Exception ex)
            {
                // The error is written here and then thrown on, so the caller's own handler also
                // sees the failure.
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw ex;
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void DeleteDocumentCFDI(string guidSession, string guidDocument)
        { 
            try
            {
                ObSession ob = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                ob.CompanyPath = ob.ControlTagSaci.GuidDSL;

                // The guid becomes the exact quoted keyword: guid "abc" searches "\"guid:abc\"".
                // DeleteFile's true/false result is not checked, and the log entry below is
                // written either way.
                DeleteFile(ob.ControlTagSaci.GuidDSL, "\"guid:" + guidDocument + "\"", true);
                
                SaciLog.Logger.Write(new SaciLog.LogEntry("Se intentó eliminar el CFDI " + guidDocument, "Exception", 1, 1, SaciLog.TraceEventType.Information, "DigitalStorage", null));
            }
            catch (Exception ex)
            {
                // DeleteDocumentsCFDI counts a document as not deleted only when this call throws
                // a FaultException.
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string DeleteDocumentsCFDI(string guidSession, List<string> listado)
        {
            // Returned as built so far if the outer handler catches, so a failure part-way gives
            // back the partial message, provided HandleError returns.
            string message = "";
            int totalUuid = 0;
            int totalUuidEliminadas = 0;
            try {
                message = "El o los comprobantes no se pueden eliminar debido a que se encuentra asociado a documentos y/o pólizas: <br>";
                // Loads the session once up front, so an invalid session fails before any document
                // is touched. Each DeleteDocumentCFDI call loads it again.
                ObSession ob = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                // Exceptions other than FaultException are not caught per document. They leave the
                // loop and reach the outer catch, which skips the remaining documents.
                foreach (var uuid in listado)
                {
                    totalUuid++;
                    try
                    {
                        this.DeleteDocumentCFDI(guidSession, uuid);
                        totalUuidEliminadas++;
                    }
                    catch (System.ServiceModel.FaultException)
                    {
                        // DeleteDocumentCFDI has logged why; the document is counted as not deleted.
                    }
                }
                // More than five failures adds the "and others" suffix. For example, 10 documents
                // with 7 failures: 10 − 7 = 3 deleted and 7 > 5, so the suffix is added; with 2
                // failures it is not.
                if ((totalUuid - totalUuidEliminadas) > 5)
                {
                    message += " y otros más";
                }
                // An empty list also satisfies this test (0 == 0), so it returns the success
                // message without deleting anything.
                if (totalUuidEliminadas == totalUuid)
                {
                    message = "Los documentos han sido eliminados.";
                }
                else
                {
                    message += "<br> desasocie el comprobante e intente de nuevo.";
                }

                
                return message;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
                return message;
            }

        }

        /// <summary>
        /// Returns the guids that pass the check, followed by one final message string. The message
        /// is cleared whenever at least one guid passes, so a non-empty last element means none
        /// passed.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<string> ValidateDeleteDocumentsCFDI(string guidSession, List<string> listado)
        {
            string message = "";
            int totalUuid = 0;
            int totalUuidEliminadas = 0;
            bool success = true;
            // These values are declared outside the loop and are not reset per item, except tipo.
            // An item whose rows lack a term keeps the previous item's value, and hasPayment
            // likewise carries over once set.
            string serie = string.Empty, folio = string.Empty, uuid = string.Empty, tipo = string.Empty, llave = string.Empty, customerError = string.Empty;
            bool hasPayment = false;
            // The type starts as CFDIXmlType and is changed only when a row supplies a "type"
            // term.
            MetadataType tipoMetadata = MetadataType.CFDIXmlType;

            List<string> responseList = new List<string>();
            try
            {
                message = "El o los comprobantes no se pueden eliminar debido a que se encuentra asociado a documentos y/o pólizas: <br>";
                ObSession ob = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                ob.CompanyGuid = ob.ControlTagSaci.GuidDSL;

                foreach (var item in listado)
                {
                    totalUuid++;
                    success = true;
                    #region search

                    string searchGuid = "\"guid:" + item + "\"";
                   
                    DigitalStorageRepository.Parameters.Index.SearchDocumentParameter searchParUuid = new DigitalStorageRepository.Parameters.Index.SearchDocumentParameter()
                    {
                        IndexName = ob.ControlTagSaci.GuidDSL,
                        Keyword = searchGuid
                    };
                    ob.CompanyGuid = ob.ControlTagSaci.GuidDSL;
                    Repository.Index.QueryViewerRowsRepository queryViewerRepository = new Repository.Index.QueryViewerRowsRepository(ob.CompanyGuid);
                    QueryViewerRows rows = queryViewerRepository.GetResult<DigitalStorageRepository.Parameters.Index.SearchDocumentParameter>(searchParUuid);

                    foreach (string itemUuid in rows.rows)
                    {
                        List<StorageBaseEntities.IndexTerm> metadatas = JsonConvert.DeserializeObject<List<IndexTerm>>(itemUuid);
                        tipo = string.Empty;
                        if (metadatas != null)
                        {
                            foreach (var itemMetadata in metadatas)
                            {
                                if (itemMetadata.Name == "folio") folio = itemMetadata.Value;
                                if (itemMetadata.Name == "serie") serie = itemMetadata.Value;
                                // The UUID is shortened for the message. For example,
                                // "1234567890AB" becomes "12345678...", while a value of three
                                // characters is kept whole with "..." added.
                                if (itemMetadata.Name == "uuid" && !string.IsNullOrEmpty(itemMetadata.Value)) uuid = itemMetadata.Value.Substring(0, Math.Min(itemMetadata.Value.Length, 8)) + "...";
                                if (itemMetadata.Name == "archivo origen") llave = itemMetadata.Value;
                                // Enum.Parse throws on a type name that MetadataType does not
                                // define. That exception ends the whole loop in the outer catch,
                                // and the message built so far is still appended to the list.
                                if (itemMetadata.Name == "type") tipoMetadata = (MetadataType)Enum.Parse(typeof(MetadataType), itemMetadata.Value);
                            }
                        }
                    }

                    List<DocumentRef> documents = this.GetAssociatedDocuments(guidSession, item);
                    // Preview entries are dropped, so only real associated documents count toward
                    // the numbers checked below.
                    documents.RemoveAll(x => (x.DocumentType == MetadataType.PreviewAppType));

                    // The one-document branch runs only for items that are not CFDIXmlType and
                    // have exactly one associated document. It first clears success and then looks
                    // for signs of a payment.
                    if ((tipoMetadata != MetadataType.CFDIXmlType) && (documents.Count() == 1))
                    {
                        success = false;

                        if (MetadataType.CFDIXmlType == documents[0].DocumentType)
                        {
                            // An associated CFDI whose preview metadata contains the text "PDF
                            // Comprobante" counts as having a payment, and no further search is
                            // made.
                            string previewMetadataPDF = GetMetadataApp(guidSession, documents[0].GuidDocument, MetadataAppType.PreviewApp);
                            if (previewMetadataPDF.IndexOf("PDF Comprobante") >= 0)
                            {
                                hasPayment = true;
                            }
                            else
                            { 

                                string searchKey =  "\"guid:" + documents[0].GuidDocument + "\"";

                                DigitalStorageRepository.Parameters.Index.SearchDocumentMultiReturnParameter searchPar = new DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter()
                                {
                                    IndexName = ob.ControlTagSaci.GuidDSL,
                                    Keyword = searchKey,
                                    SortKeyword = "",
                                    SortReverse = false
                                };

                                QueryViewerRows rowsDoc = queryViewerRepository.GetResult<DigitalStorageRepository.Parameters.Index.SearchDocumentMultiReturnParameter>(searchPar);

                                foreach (string itemUuid in rowsDoc.rows)
                                {
                                    List<StorageBaseEntities.IndexTerm> metadatas = JsonConvert.DeserializeObject<List<IndexTerm>>(itemUuid);
                                    if (metadatas != null)
                                    {
                                        foreach (var itemMetadata in metadatas)
                                        {
                                            // string.Compare is culture-sensitive, and >= 0 means
                                            // llave sorts at or after the file name. For example,
                                            // llave "F200" against "F100.xml" compares "F200" with
                                            // "F100", giving a positive result and so hasPayment.
                                            // The break leaves only the innermost loop over terms.
                                            if (itemMetadata.Name == "archivo origen")if (string.Compare(llave, Path.GetFileNameWithoutExtension(itemMetadata.Value))>=0)
                                            {
                                                hasPayment = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }



                        // Because preview entries were removed above, only hasPayment can satisfy
                        // this test here.
                        if ((MetadataType.PreviewAppType == documents[0].DocumentType) || hasPayment)
                        {
                            try
                            {
                                success = true;
                            }
                            catch (Exception ex)
                            {
                                
                            }
                        }
                    }
                    if ((tipoMetadata != MetadataType.CFDIXmlType) && (documents.Count() == 2))
                    {
                        success = false;

                        // Picks the CFDI entry among the two. If both are CFDI, the second one
                        // wins because it is checked last.
                        int ind = -1;
                        if (MetadataType.CFDIXmlType == documents[0].DocumentType) ind = 0;
                        if (MetadataType.CFDIXmlType == documents[1].DocumentType) ind = 1;
                        if (ind >= 0)
                        {
                            string previewMetadataPDF = GetMetadataApp(guidSession, documents[ind].GuidDocument, MetadataAppType.PreviewApp);
                            if (previewMetadataPDF.IndexOf("PDF Comprobante") >= 0)
                            {
                                hasPayment = true;
                            }
                            else
                            {

                                string searchKey = "\"guid:" + documents[ind].GuidDocument + "\"";

                                DigitalStorageRepository.Parameters.Index.SearchDocumentMultiReturnParameter searchPar = new DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter()
                                {
                                    IndexName = ob.ControlTagSaci.GuidDSL,
                                    Keyword = searchKey,
                                    SortKeyword = "",
                                    SortReverse = false
                                };

                                QueryViewerRows rowsDoc = queryViewerRepository.GetResult<DigitalStorageRepository.Parameters.Index.SearchDocumentMultiReturnParameter>(searchPar);

                                foreach (string itemUuid in rowsDoc.rows)
                                {
                                    List<StorageBaseEntities.IndexTerm> metadatas = JsonConvert.DeserializeObject<List<IndexTerm>>(itemUuid);
                                    if (metadatas != null)
                                    {
                                        foreach (var itemMetadata in metadatas)
                                        {
                                            if (itemMetadata.Name == "archivo origen")if (string.Compare(llave, Path.GetFileNameWithoutExtension(itemMetadata.Value))>=0)
                                            {
                                                hasPayment = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                       

                        if (((MetadataType.PreviewAppType == documents[0].DocumentType) && (MetadataType.CFDIXmlType == documents[1].DocumentType)) && hasPayment ||
                           ((MetadataType.PreviewAppType == documents[1].DocumentType) && (MetadataType.CFDIXmlType == documents[0].DocumentType))&& hasPayment)
                        {
                            try
                            {
                                success = true;
                            }
                            catch (Exception ex)
                            {
                                
                            }
                        }
                    }
                    // Together these two tests decide the outcome. An item passes only when its
                    // type is CFDIXmlType and no associated document remains after previews are
                    // dropped; the second test turns down every other type, whatever the earlier
                    // branches set.
                    if ((tipoMetadata == MetadataType.CFDIXmlType) && (documents.Count() > 0))
                    {
                        success = false;
                    }

                    if (!(tipoMetadata == MetadataType.CFDIXmlType) )
                    {
                        success = false;
                    }

                    if (success)
                    {
                        try
                        {
                            responseList.Add(item);
                        }
                        catch (Exception) 
                        {
                            success = false;
                        }
                        
                    }
                    
                    if (success)
                    {
                        totalUuidEliminadas++;
                    }

                    // Details are added only while failures number five or fewer. For example, 7
                    // failures put the first five in the message, and the rest are covered by the
                    // "and others" suffix below.
                    if (!success && (totalUuid - totalUuidEliminadas) <= 5)
                    {
                        if ((totalUuid - totalUuidEliminadas) <= 5)
                        {
                            customerError = "Serie: " + serie + " Folio: " + folio + " UUID:" + uuid;
                            // For a CFDI with a source file name longer than three characters, the
                            // file name replaces the serie/folio/UUID text.
                            if (tipoMetadata == MetadataType.CFDIXmlType && (!string.IsNullOrEmpty(llave) && llave.Length > 3))
                                customerError = "Nombre del archivo: " + llave;
                            message = message + customerError + "<br>";
                        }
                        
                    }
                    #endregion
                }
                if ((totalUuid-totalUuidEliminadas) > 5)
                {
                    message = message + " y otros más";
                }
                if(totalUuidEliminadas == totalUuid){
                    message = "Los documentos han sido eliminados.";
                }
                else
                {
                    message = message + "<br> desasocie el comprobante e intente de nuevo.";
                }

                // Any passing guid empties the message. For example, 3 items with 1 passing gives
                // [guid, ""], while an empty list gives only the success message because nothing
                // passed.
                if (totalUuidEliminadas > 0)
                {
                    message = "";
                }
                
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            
            // The message is always the last element, added even after an exception was handled.
            responseList.Add(message);
            return responseList;
        }
        #endregion

        #region GetDocumentCFDI

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override CFDI.Comprobante GetComprobanteCFDI(string guidSession, string guidDocument)
        {
            try
            {
                CFDI.Comprobante r = new CFDI.Comprobante();
                // The guid is parsed before the session loads, so a bad guid fails first. The
                // DocumentCFDIRepository is built for the session's company and kept in the shared
                // field.
                Guid guidDoc = GuidHandler.GetGuid(guidDocument);
                ObSession ob = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                ob.CompanyGuid = ob.ControlTagSaci.GuidDSL;

                StorageBaseEntities.DocumentPublicCertificate doc = new StorageBaseEntities.DocumentPublicCertificate("PublicCertificate", guidDoc);

                DigitalStorageRepository.Parameters.Comprobante.DocumentCFDIParameter parameters = new DigitalStorageRepository.Parameters.Comprobante.DocumentCFDIParameter()
                {
                    IndexName = ob.ControlTagSaci.GuidDSL,
                    GuidDocument = guidDoc,
                    TimeZone = ob.ControlTagSaci.timeZone
                };

                _documentCFDIRepository = new Repository.Comprobante.DocumentCFDIRepository(ob.CompanyGuid);
                r = _documentCFDIRepository.GetResult<DigitalStorageRepository.Parameters.Comprobante.DocumentCFDIParameter>(parameters);

                return r;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
                // Failures return an empty Comprobante rather than null, provided HandleError
                // returns.
                return new CFDI.Comprobante();
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override CFD.Comprobante GetComprobanteCFD(string guidSession, string guidDocument)
        {
            CFD.Comprobante r = new CFD.Comprobante();

            try
            {
                // Follows the same path as GetComprobanteCFDI but reads through the CFD
                // repository, using CompanyPath set from GuidDSL.
                Guid guidDoc = GuidHandler.GetGuid(guidDocument);
                ObSession ob = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                ob.CompanyPath = ob.ControlTagSaci.GuidDSL;

                DigitalStorageRepository.Parameters.Comprobante.DocumentCFDParameter parameters = new DigitalStorageRepository.Parameters.Comprobante.DocumentCFDParameter()
                {
                    IndexName = ob.ControlTagSaci.GuidDSL,
                    GuidDocument = guidDoc,
                    TimeZone = ob.ControlTagSaci.timeZone
                };

                _documentCFDRepository = new Repository.Comprobante.DocumentCFDRepository(ob.CompanyPath);
                r = _documentCFDRepository.GetResult<DigitalStorageRepository.Parameters.Comprobante.DocumentCFDParameter>(parameters);

                return r;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
                return new CFD.Comprobante();
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override CFDI.Comprobante GetComprobanteCFDIByUUID(string guidSession, string uuidDocument)
        {
            try
            {
                CFDI.Comprobante comprobante = new CFDI.Comprobante();
                string archivo = string.Empty;
                string locationPath = string.Empty;

                string locationFile = string.Empty;
                XmlDocument xmlAux = null;
                xmlAux = new XmlDocument();
                // With no XmlResolver, loading the file fetches no external entity or DTD; the
                // reader below is set the same way.
                xmlAux.XmlResolver = null;



                ObSession ob = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                string searchUuid = "\"uuid:" + uuidDocument + "\"";

                DigitalStorageRepository.Parameters.Index.SearchDocumentMultiReturnParameter searchParUuid = new DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter()
                {
                    IndexName = ob.ControlTagSaci.GuidDSL,
                    Keyword = searchUuid,
                    SortKeyword = "",
                    SortReverse = true
                };



                // Uses the shared _queryViewRowsRepository field, with the company index taken
                // from the parameter. Each row is a file name relative to the configured
                // indexLocationPath.
                QueryViewerRows rows = _queryViewRowsRepository.GetResult<DigitalStorageRepository.Parameters.Index.SearchDocumentMultiReturnParameter>(searchParUuid);
                if (rows.rows.Count() > 0)
                {
                    locationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

                    foreach (string item in rows.rows)
                    {
                        archivo = System.IO.Path.Combine(locationPath, item.ToString());

                        xmlAux.Load(archivo);
                        // Walks Metadata, then its Document element, then the inner Document
                        // element. The inner element's XML is deserialized as a CFDI Comprobante,
                        // and the first match returns at once.
                        foreach (XmlNode nodo in xmlAux.ChildNodes)
                        {
                            if (nodo.Name == "Metadata")
                            {
                                foreach (XmlNode nodoM in nodo.ChildNodes)
                                {
                                    if (nodoM.Name == "Document")
                                    {
                                        foreach (XmlNode nodoComp in nodoM.ChildNodes)
                                        {
                                            if (nodoComp.Name == "Document")
                                            {

                                                XmlSerializer serializer = new XmlSerializer(typeof(DSLCommon.CFDI.Comprobante));
                                                System.IO.StringReader rdr = new System.IO.StringReader(nodoComp.InnerXml);
                                                XmlTextReader xread = new XmlTextReader(rdr);
                                                xread.XmlResolver = null;
                                                comprobante = (DSLCommon.CFDI.Comprobante)serializer.Deserialize(xread);
                                                return comprobante;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Only the first row returned is read. If its file has no such node, the
                        // empty Comprobante is returned.
                        break;
                    }
                }
                return comprobante;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
                return new CFDI.Comprobante();
            }

        }
        #endregion

        #region GetAcuse

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override CFDI.Acuse GetAcuse(string guidSession, string guidDocument)
        {
            CFDI.Acuse r = new CFDI.Acuse();

            Stream stream = null; 

            try
            {
                Guid guidDoc = GuidHandler.GetGuid(guidDocument);
                ObSession ob = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
               // Devuelve el DBDocumentType de acuerdo al code
                AllaZa.Repository.ConnectionRepository conectionRepository = new AllaZa.Repository.ConnectionRepository();
                conectionRepository.initConnStrCompany(ob.ControlTagSaci.GuidDSL);

                AllaZa.Repository.DocumentRepository DSRepository = new AllaZa.Repository.DocumentRepository(ob.ControlTagSaci.GuidDSL);
                // The document's stored type code is mapped by getBDDocumentType to a name, which
                // is parsed case-insensitively into DBDocumentType. A name the enum lacks throws,
                // and the call returns an empty Acuse.
                var outPutParameter = DSRepository.GetDocumentType(guidDoc.ToString());


                string tipo = DSLCommon.SQLStorage.SqlConnector.getBDDocumentType(outPutParameter.Value.ToString());
                ContentManager.DBDocumentType documentType = (ContentManager.DBDocumentType)Enum.Parse(typeof(ContentManager.DBDocumentType), tipo, true);

                List<DocumentSearch> documentosConsultar = new List<DocumentSearch>();
                documentosConsultar.Add(new DocumentSearch() { guidDocument = guidDoc.ToString(), dbDocumentType = documentType });
                ContentManager.ContentManager contentManager = new ContentManager.ContentManager();
                IEnumerable<ContentManager.Entities.ContentDocument> docAcuse = contentManager.getContentDocs(ob.ControlTagSaci.GuidDSL, documentosConsultar);
                if (docAcuse.Count() > 0)
                {
                    // Only the first content returned is read, rewound to position 0 and
                    // deserialized as an Acuse. When no content is found, the empty Acuse created
                    // at the start is returned.
                    stream = docAcuse.Select(x => x.content).FirstOrDefault();
                    stream.Position = 0;

                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string result = reader.ReadToEnd();
                        r = Serializer.DeserializeObject<DSLCommon.CFDI.Acuse>(result);
                        return r;
                    }
                }
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }finally
            {
                // The finally disposes the stream even after the early return inside the using
                // block.
                if (stream != null)
                {
                    stream.Dispose();
                }
            }

            return r;
        }
        #endregion
 

        #region GetCertificateComplete

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override DSLCommon.Certificado getCertificateComplete(string guidSession, string guidCertificate)
        {
            DSLCommon.Certificado r = new DSLCommon.Certificado();

            try
            {
                // The RFC comes from the session, and the certificate is read only when a guid
                // string was given. An empty one returns the blank Certificado.
                Guid guidCertificado = GuidHandler.GetGuid(guidCertificate);
                ObSession ob = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                if (!string.IsNullOrEmpty(guidCertificate))
                {
                    DigitalStorageRepository.Parameters.Certificado.CertificadoDocumentParameter parameters = new DigitalStorageRepository.Parameters.Certificado.CertificadoDocumentParameter()
                    {
                        GuidDocument = guidCertificado,
                        IndexName = ob.ControlTagSaci.GuidDSL,
                        Rfc = ob.ControlTagSaci.Rfc
                    };

                    r = _certificadoRepository.GetResult<DigitalStorageRepository.Parameters.Certificado.CertificadoDocumentParameter>(parameters);
                    
                }

                return r;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
                return r;
            }
        }

        /// <summary>
        /// Same read as getCertificateComplete, but the caller supplies the index and RFC directly
        /// and no session is loaded.
        /// </summary>
        public override DSLCommon.Certificado getCertificateCompleteWOSession(string guidDSL, string guidCertificate, string rfc)
        {
            DSLCommon.Certificado r = new DSLCommon.Certificado();

            try
            {
                Guid guidCertificado = GuidHandler.GetGuid(guidCertificate);

                if (!string.IsNullOrEmpty(guidCertificate))
                {
                    DigitalStorageRepository.Parameters.Certificado.CertificadoDocumentParameter parameters = new DigitalStorageRepository.Parameters.Certificado.CertificadoDocumentParameter()
                    {
                        GuidDocument = guidCertificado,
                        IndexName = guidDSL,
                        Rfc = rfc
                    };

                    r = _certificadoRepository.GetResult<DigitalStorageRepository.Parameters.Certificado.CertificadoDocumentParameter>(parameters); 
                }

                return r;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
                return r;
            }
        }
        #endregion

        #region GetCertificateInfo
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override DSLCommon.CertificateInfo GetCertificateInfo(string guidSession, string guidCertificate)
        {
            DSLCommon.CertificateInfo certInfoReturn = new DSLCommon.CertificateInfo();

            try
            {
                // Reads the certificate's information through the info repository, using the same
                // parameters and empty-guid rule as getCertificateComplete.
                Guid guidCertificado = GuidHandler.GetGuid(guidCertificate);
                ObSession ob = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                if (!string.IsNullOrEmpty(guidCertificate))
                {
                    DigitalStorageRepository.Parameters.Certificado.CertificadoDocumentParameter parameters = new DigitalStorageRepository.Parameters.Certificado.CertificadoDocumentParameter()
                    {
                        GuidDocument = guidCertificado,
                        IndexName = ob.ControlTagSaci.GuidDSL,
                        Rfc = ob.ControlTagSaci.Rfc
                    };

                    certInfoReturn = _certificadoInfoRepository.GetResult<DigitalStorageRepository.Parameters.Certificado.CertificadoDocumentParameter>(parameters);
                }

                return certInfoReturn;
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
                return certInfoReturn;
            }
        }
        #endregion

        #region GetCertificateList
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override DSLCommon.CertificateInfo[] GetCertificateList(string guidSession)
        {
            List<DSLCommon.CertificateInfo> _listTimbrados = new List<DSLCommon.CertificateInfo>();
            try
            {
                // Reads with an empty string parameter. A failed read returns an empty array,
                // provided HandleError returns.
                _listTimbrados = _certificadoInfoRepository.GetResults<string>("").ToList();
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return _listTimbrados.ToArray();

        }
        #endregion

        #region SetCertificate
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string SetCertificate(string guidSession, string cer, string key, string password)
        {
            //Flujo sigue normal, quitar el base64 del password
            byte[] decodeBase64 = Convert.FromBase64String(password);
            // The password arrives Base64-encoded and is decoded with Encoding.Default before
            // being stored. For example, "cGFzcw==" gives "pass". An invalid Base64 string throws
            // here, outside any handler.
            password = Encoding.Default.GetString(decodeBase64);

            return SetCertificateBase(guidSession, cer, key, password);
        }

        /// <summary>
        /// Registra el certificado en el DSL.
        /// </summary>
        /// <param name="guidSession">SessionID de DALRIREN.</param>
        /// <param name="cer">Llave pública en base64.</param>
        /// <param name="key">Llave privada en base64.</param>
        /// <param name="password">Contraseña.</param>
        /// <returns>Guid del certificado en el formato especificado.</returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string SetCertificateBase(string guidSession, string cer, string key, string password)
        {
            // The guid is created before anything is stored and is returned after the catch, so
            // the caller receives it even when storing failed, provided HandleError returns.
            Guid guidCertificate = Guid.NewGuid();
            try
            {
                ObSession ob = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                // Both keys must be present. A missing one raises ExceptionDSL 12009, and so does
                // a stored procedure failure, through the handler below.
                if (!string.IsNullOrEmpty(cer) && !string.IsNullOrEmpty(key))
                {
                    DSLCommon.Certificado certificateParameter = new DSLCommon.Certificado();
                    certificateParameter.LlavePrivada = key;
                    certificateParameter.LlavePublica = cer;

                    StorageBaseEntities.DocumentCertificate documentCertificateBusinessLogic = new StorageBaseEntities.DocumentCertificate(ob.ControlTagSaci.GuidDSL, guidCertificate, ob.ControlTagSaci.Rfc, certificateParameter);
                    // Validation uses the password. An error result raises ExceptionDSL with the
                    // validator's own message and code, while warnings do not stop the save.
                    DSLCommon.ValidateCerResponse validateResponse = documentCertificateBusinessLogic.ValidateDocument(password);

                    if (!validateResponse.HasError)
                    {
                        byte[] TextAsBytes = Convert.FromBase64String(certificateParameter.LlavePublica);
                        // The public key is read as an X509 certificate to fill its serial number,
                        // validity dates, subject and issuer. A null subject or issuer is stored
                        // as an empty string.
                        System.Security.Cryptography.X509Certificates.X509Certificate2 x509CertificateInfo = new System.Security.Cryptography.X509Certificates.X509Certificate2(TextAsBytes);

                        certificateParameter.CertificateInf = new DSLCommon.CertificateInfo();
                        certificateParameter.CertificateInf.SerialNumber = DSLCommon.Util.getCertNumber(x509CertificateInfo);
                        certificateParameter.CertificateInf.NotBefore = x509CertificateInfo.NotBefore;
                        certificateParameter.CertificateInf.NotAfter = x509CertificateInfo.NotAfter;
                        certificateParameter.CertificateInf.SubjectName = x509CertificateInfo.SubjectName != null ? x509CertificateInfo.SubjectName.Name : "";
                        certificateParameter.CertificateInf.IssuerName = x509CertificateInfo.IssuerName != null ? x509CertificateInfo.IssuerName.Name : "";
                        certificateParameter.CertificateInf.GuidCertificate = guidCertificate.ToString();

                        // A warning list containing 12006 marks the certificate as a testing one;
                        // any other outcome marks it as not testing.
                        if (validateResponse.HasWarning && validateResponse.WarningCodError.Contains("12006"))
                            certificateParameter.CertificateInf.IsTestingCertificate = true;
                        else
                            certificateParameter.CertificateInf.IsTestingCertificate = false;

                        _storedProcOps = new Repository.StoredProc.StoredProcOperations(ob.ControlTagSaci.GuidDSL);
                        _storedProcOps.OnStoredProcFailEvenHandler += (object sender, StoredProcFailEventArgs args) =>
                        {
                            throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12009").DalrirenMessage, "12009", new Exception(DSLErrorHandler.DSLErrorConvert("12009").DalrirenMessage));
                        };

                        _storedProcOps.Create<DSLCommon.Certificado>(certificateParameter);


                    }
                    else
                    {
                        throw new ExceptionDSL(validateResponse.GetErrorMessageFromArray(validateResponse.ErrorMessage), validateResponse.CodError, new Exception(validateResponse.GetErrorMessageFromArray(validateResponse.ErrorMessage)));
                    }
                }
                else
                {
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12009").DalrirenMessage, "12009", new Exception(DSLErrorHandler.DSLErrorConvert("12009").DalrirenMessage));
                }
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            return guidCertificate.ToString();
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override DSLCommon.CertificadoPublico SearchPublicCertificateBySerie(string Serial)
        {
            // Looks up by serial number only, with no session. There is no handler here, so
            // repository exceptions reach the caller.
            Guid guidCertificate = Guid.NewGuid();          

            StorageBaseEntities.DocumentPublicCertificate documentPublicCertificate = new StorageBaseEntities.DocumentPublicCertificate("PublicCertificate", guidCertificate);
            DigitalStorageRepository.Parameters.Certificado.CertificadoPublicoParameter parameters = new DigitalStorageRepository.Parameters.Certificado.CertificadoPublicoParameter()
            {
                Serial = Serial
            };

            DSLCommon.CertificadoPublico objCert = _certificadoPublicoRepository.GetResult<DigitalStorageRepository.Parameters.Certificado.CertificadoPublicoParameter>(parameters);
            return objCert;
        }
        #endregion   
    }
    #endregion
}

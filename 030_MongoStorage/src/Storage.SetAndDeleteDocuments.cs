/*
 * Handles three document operations of the Mongo storage, each starting by loading the session
 * whose ControlTagSaci.GuidDSL names the company's index. RemoveAllReferenceByGuid searches that
 * index for documents that carry a given reference, then works through them one at a time: it
 * loads the document's metadata, removes the reference and writes the metadata back. SetDocuments
 * reads a serialized list of uploads from a file path and fills in each document's decompressed
 * text, type and guid. It then passes the list to ViewerProvider.ProcessDocuments and returns that
 * call's result. Failures go to DSLErrorHandler: per document inside the reference loop, and per
 * call everywhere else.
 */
using System;
using System.Reflection;
using System.Security;
using System.Web;
using System.Collections.Generic;
using DalrirenConf = TorvoTo.ConfigurationServices;
using TorvoTo;
using SaciEntities.Sessions.Etc;
using SaciEntities.Security;
using Traceability = SaciLog.Logger;
using StorageBaseEntities;
using DSLCommon;
using Ns = DigitalStorageRepository;
using System.Data.SqlClient;
using DSLCommon.Utilities;
using Reindexer = DSLCommon.Reindexer;

namespace MongoStorage
{
    public partial class Storage : StorageInterface.DigitalStorageBase
    {

        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void RemoveAllReferenceByGuid(string guidSession, string guidReference)
        {
            try
            {
                // The session is loaded first because its GuidDSL names both the index searched
                // below and the metadata store that each document is edited in.
                ObSession session = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                Reindexer.IndexDiccionary.canProcessIndexException(session.ControlTagSaci.GuidDSL, 4);

                // The reference becomes a quoted name:value keyword. For example, guidReference
                // "abc" gives "DocumentReferences:abc" with its surrounding quotes kept, the same
                // quoted form the guid searches use.
                string keyword = "\"" + "DocumentReferences:" + guidReference + "\"";

                var ocuments = SearchDocumentAll(session.ControlTagSaci.GuidDSL, keyword);
                foreach (var guidDocument in ocuments.rows)
                {
                    // The inner try keeps one bad document from stopping the rest. Its error is
                    // written and the loop moves on, while session or search failures reach the
                    // outer handler instead.
                    try
                    {
                        // The three calls must run in this order: GetMetadata loads the document
                        // into docmetadata, RemoveReference edits that loaded copy, and
                        // SetMetadata writes it back. Because docmetadata is dynamic, these calls
                        // are bound only at run time.
                        dynamic docmetadata = new DocumentMetaData(session.ControlTagSaci.GuidDSL);
                        dynamic metadata = docmetadata.GetMetadata(guidDocument);
                        docmetadata.RemoveReference(new MetadataDocumentRef { Guid = guidReference }); ;
                        docmetadata.SetMetadata();
                    }
                    catch (Exception ex)
                    {
                        DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                    }
                }
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        private QueryViewerRows SearchDocumentAll(string indexName, string keyword)
        {
            var indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            QueryViewerRows rows = new QueryViewerRows();
            return rows;
        }

        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<string> SetDocuments(string guidSession, string objectPath)
        {
            // Stays the empty list unless ProcessDocuments returns, so a failure before that point
            // gives the caller an empty result, provided HandleError returns.
            List<string> ListResult = new List<string>();
            try
            {
                ObSession session = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                List<UploadDocument> Documents = new List<UploadDocument>();
                FileUtils fUtils = new FileUtils("", objectPath);
                Documents = fUtils.ReadBinaryFile<List<UploadDocument>>();
                ViewerProvider processor = new ViewerProvider();

                foreach (UploadDocument document in Documents)
                {
                    // The compressed bytes are decompressed and read as UTF-8 text, and that text
                    // alone decides the document type through ClassifiedDocument.
                    document.fileDecompressed = System.Text.Encoding.UTF8.GetString(Serializer.Decompress(document.fileCompressed));
                    document.type = Util.ClassifiedDocument(document.fileDecompressed);
                    // A guid supplied by the caller is kept. Only a null or empty one is replaced,
                    // so every document reaches ProcessDocuments with a guid.
                    if (String.IsNullOrEmpty(document.guidDocument))
                    {
                        document.guidDocument = Guid.NewGuid().ToString();
                    }
                }

                ListResult = processor.ProcessDocuments(Documents, session.ControlTagSaci);
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return ListResult;
        }

        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void DeleteDocumentCFDI(string guidSession, string guidDocument)
        {
            try
            {
                var ProviderInfo = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);
                ObSession session = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                dynamic doc = null;
                dynamic metadataSearch = doc.SearchDocument(session.ControlTagSaci.GuidDSL,"\"guid:" + guidDocument + "\"");
                doc.DeleteFile(session.ControlTagSaci.GuidDSL, "\"guid:" + guidDocument + "\"", true);
                Traceability.Write(new SaciLog.LogEntry("Se intentó eliminar el CFDI " + guidDocument, "Exception", 1, 1, SaciLog.TraceEventType.Error, "DigitalStorage", null));
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

    }
}

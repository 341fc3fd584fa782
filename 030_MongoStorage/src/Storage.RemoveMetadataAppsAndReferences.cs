/*
 * Edits the stored metadata of documents in the storage base tied to the session's control tag.
 * Each public method loads the session, calls Reindexer.IndexDiccionary.canProcessIndexException
 * for that base before touching any document, then repeats the same cycle per document: build a
 * DocumentMetaData, load its metadata, change it in memory, and write it back with SetMetadata.
 * Reference removal by application first finds the affected documents with a search query, while
 * the other methods receive document guids from the caller.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;
using StorageBaseEntities;
using System.Runtime.InteropServices;
using DSLCommon;
using TorvoTo;
using DSLCommon.Utilities;
using System.Reflection;
using StorageInterface;
using SaciEntities.Sessions.Etc;
using SaciEntities.Security;
using Reindexer = DSLCommon.Reindexer;

namespace MongoStorage
{
    public partial class Storage : DigitalStorageBase
    {
        #region Métodos necessários

        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetReferences(string guidSession, List<MetadataDocumentRefs> references)
        {
            try
            {
                // An empty or null session guid makes the method return without doing anything and
                // without reporting an error.
                if (!string.IsNullOrEmpty(guidSession))
                {
                    ObSession Session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                    Reindexer.IndexDiccionary.canProcessIndexException(Session.ControlTagSaci.GuidDSL, 3);

                    // The try wraps the whole loop, so an exception on one reference skips the
                    // remaining ones, while documents already saved by earlier iterations keep
                    // their new references.
                    foreach (MetadataDocumentRefs _reference in references)
                    {
                        Guid _guidDocument = GuidHandler.GetGuid(_reference.Guid);
                        var referenceAdd = new DocumentMetaData(_guidDocument, Session.ControlTagSaci.GuidDSL);
                        if (referenceAdd != null)
                        {

                            // The reference is added to the metadata loaded here, and only
                            // SetMetadata persists it, so the load, add and save order must be
                            // kept.
                            referenceAdd.GetMetadata();

                            referenceAdd.AddReference(_reference.Reference);

                            referenceAdd.SetMetadata();
                        }
                        else
                            throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a null references list or a bad guid string, ends up
                // here.
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void RemoveMetadataApps(string guidSession, List<string> guidDocuments, MetadataAppType type)
        {
            // Each document goes through a separate RemoveMetadataApp call that has its own try
            // and catch.
            foreach (var guidDocument in guidDocuments)
            {
                RemoveMetadataApp(guidSession, guidDocument, type);
            }
        }

        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void RemoveMetadataApp(string guidSession, string guidDocument, MetadataAppType type)
        {
            try
            {
                // The guid is parsed inside the try, so a malformed string is passed to
                // HandleError like any other failure.
                Guid _guidDocument = GuidHandler.GetGuid(guidDocument);

                ObSession Session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                Reindexer.IndexDiccionary.canProcessIndexException(Session.ControlTagSaci.GuidDSL, 7);

                var document = new DocumentMetaData(_guidDocument, Session.ControlTagSaci.GuidDSL);
                if (document != null)
                {

                    // RemoveMetadataApp changes the metadata loaded by this call, and only
                    // SetMetadata stores the change.
                    document.GetMetadata();

                    document.RemoveMetadataApp(type);

                    document.SetMetadata();
                }
                else
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        [SaciEntities.Security.FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void RemoveAllReferencesByApplication(string guidSession, MetadataDocumentRefApplicationType appType)
        {
            try
            {
                //recupera o controltag para identificar a base aonde os documentos serao removidos as referencias
                ObSession Session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                //solicita a possibilidade de gravar a indexacao no dicionario
                Reindexer.IndexDiccionary.canProcessIndexException(Session.ControlTagSaci.GuidDSL, 4);

                // recupera os guids dos documentos que tem metadados com a aplicacao especificada
                string query = "\"appTypeReference:" + appType.ToString() + "\"";
                // The phrase is wrapped in double quotes. For example, an appType member named Foo
                // gives "appTypeReference:Foo" with the quotes included.
                QueryViewerRows rows = this.SearchDocumentAll(Session.ControlTagSaci.GuidDSL, query);


                // Each row is a document guid string, and each document gets a fresh
                // DocumentMetaData.
                foreach (string guidDocument in rows.rows)
                {
                    try
                    {
                        //recupera os json de metadados dos documentos
                        DocumentMetaData document = new DocumentMetaData(Session.ControlTagSaci.GuidDSL);


                        // Unlike the other methods, the guid is passed to GetMetadata here rather
                        // than to the constructor.
                        Metadata md = document.GetMetadata(guidDocument);

                        document.RemoveReferenceByAppType(new MetadataDocumentRef() { ApplicationType = appType });


                        document.SetMetadata();

                    }
                    catch (Exception ex)
                    {
                        // A failing document is reported with WriteError inside the loop, not with
                        // the outer HandleError.
                        DSLErrorHandler.WriteError(ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for failures before or outside the loop, such as loading the session or
                // running the search.
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}

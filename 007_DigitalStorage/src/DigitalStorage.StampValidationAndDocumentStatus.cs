/*
 * Forwards document stamping, CFDI delete validation, certificate lookup, XML retrieval and
 * document status calls to a storage object that StorageTypeList.getStorage picks from a key and a
 * kind constant. Each method writes a Start trace entry, makes one storage call and writes a Stop
 * trace entry, then returns the storage result unchanged. UpdateFileToStamp,
 * SaveUpdateDocumentStatus and SaveUpdateDocumentStatusError wrap their storage call between
 * ProviderLock.canProcessExclusive and setExclusiveProcess on the same key under CORE_DSL, with
 * the second call in a finally block. The other methods take no lock. Because the Stop entry is
 * written outside any try, a storage call that throws leaves only the Start entry in the trace.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.ServiceModel;
using System.Xml;
using DSLCommon;
using Ionic.Zip;
using Newtonsoft.Json.Linq;
using Indexer;
using SaciLog;
using TorvoTo;
using StorageBaseEntities;
using UtilsExtensions;
using UtilsCryptography;

namespace DigitalStorage
{
    public partial class DigitalStorage : IDigitalStorage
    {
        #region Metodos

        /// <summary>
        /// Metodo para actualizar el stream de un documento y sus propiedades de especificación
        /// </summary>
        public bool UpdateFileToStamp(String indexName, String keyword, String newfileName, String newStreamFileBase64)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // The lock is keyed by indexName, the same value used to pick the storage, so
            // exclusivity is per index. This call sits outside the try, so if it throws, the
            // matching release in finally is never reached.
            DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexName, DSLCommon.semaphore.ProviderProcess.CORE_DSL);
            bool response;
            try
            {
                response = StorageTypeList.getStorage(indexName, STR_COMPANY).UpdateFileToStamp(indexName, keyword, newfileName, newStreamFileBase64);
            }
            finally
            {
                // The lock is released once the storage call ends, whether it returns or throws; it must stay paired with
                // the canProcessExclusive call above.
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexName, DSLCommon.semaphore.ProviderProcess.CORE_DSL);
            }
            // Reached only when the storage call returns. On an exception, the finally block still
            // releases the lock but this Stop entry is not written.
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return response;
        }

        public List<string> ValidateDeleteDocumentsCFDI(string guidSession, List<string> listado)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // The storage is chosen by the session GUID with STR_SESSION rather than by a company
            // key. The list goes to storage as given, and no lock is taken.
            List<string> response = StorageTypeList.getStorage(guidSession, STR_SESSION).ValidateDeleteDocumentsCFDI(guidSession, listado);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return response;
        }

        #endregion
        
        #region ValidatePublicKey

        public ValidatePublicCerResponse ValidatePublicCertificate(string cer)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // The storage key is the fixed string "SQL", not anything taken from the certificate,
            // so which storage is chosen does not depend on cer.
            ValidatePublicCerResponse response = StorageTypeList.getStorage("SQL", STR_COMPANY).ValidatePublicCertificate(cer);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return response;
        }

        #endregion

        #region GetXMLString

        /// <summary>
        /// Servicio que busca en la índice 'LUCENE' de la tabla principal los valores Pdf y Xml para Path
        /// regresa un string tipo XML con los datos e información del documento con GuidDocumento y GuidDSL
        /// </summary>
        public string GetXMLString(string guidDSL, string guidDocument)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // guidDSL is both the storage key and the first argument, so the document is looked up
            // in the storage chosen for that DSL.
            string response = StorageTypeList.getStorage(guidDSL, STR_COMPANY).GetXMLString(guidDSL, guidDocument);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return response;
        }

        /// <summary>
        /// Servicio de Obtención del Certificado para estampillar documentos consultado 
        /// el Certificado configurado en Cofiguración de Layouts y Certificados
        /// </summary>
        public Certificado getCertificateComplete(string guidSession, string guidDocument)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // This lookup is keyed by session with STR_SESSION, whereas
            // getCertificateCompleteWOSession below picks storage by guidDSL with STR_COMPANY and
            // also passes an rfc.
            Certificado response = StorageTypeList.getStorage(guidSession, STR_SESSION).getCertificateComplete(guidSession, guidDocument);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return response;
        }

        #endregion

        #region MEV 

        /// <summary>
        /// Obtener los certificados sin session previa , para los reportes de consulta
        /// </summary>
        public Certificado getCertificateCompleteWOSession(String guidDSL, string guidDocument, String rfc)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            Certificado response = StorageTypeList.getStorage(guidDSL, STR_COMPANY).getCertificateCompleteWOSession(guidDSL, guidDocument, rfc);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return response;
        }

        #endregion
        
        #region inCorrectStructure
        
        /// <summary>
        /// Both parameters default to empty strings, so a call with no arguments passes "" both as
        /// the storage key and to the storage method.
        /// </summary>
        public DocumentStatus GetDocumentStatusError(String GuidCompany = "", String GuidDocument = "")
        {
            DocumentStatus response = new DocumentStatus();
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            response = StorageTypeList.getStorage(GuidCompany, STR_COMPANY).GetDocumentStatusError(GuidCompany, GuidDocument);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return response;
        }

        /// <summary>
        /// The provider lock is taken only for a non-empty GuidCompany; with the default "" the
        /// storage call runs unlocked. A null GuidCompany is not equal to "", so it takes the
        /// locking path.
        /// </summary>
        public void SaveUpdateDocumentStatusError(ExceptionDSL ex, String GuidCompany = "", String GuidDocument = "", String type = "")
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            if (GuidCompany != "")
            {
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(GuidCompany, DSLCommon.semaphore.ProviderProcess.CORE_DSL);
            }
            try
            {
                StorageTypeList.getStorage(GuidCompany, STR_COMPANY).SaveUpdateDocumentStatusError(ex, GuidCompany, GuidDocument, type);
            }
            finally
            {
                // Repeats the test made before the try so the lock is released only when it was
                // acquired; GuidCompany is not reassigned in between, so both tests give the same
                // answer.
                if (GuidCompany != "")
                {
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(GuidCompany, DSLCommon.semaphore.ProviderProcess.CORE_DSL);
                }
            }
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
        }

        public DocumentStatus GetDocumentStatusEmpty()
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // The result is held as dynamic and converted to DocumentStatus on return, so a result
            // of any other type fails at run time rather than at compile time.
            dynamic statusClass = StorageTypeList.getStorage("", STR_COMPANY).GetDocumentStatusEmpty();
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return statusClass;
        }

        public void SaveUpdateDocumentStatus(String guidCompany, DocumentStatus status, String type = "")
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // Unlike SaveUpdateDocumentStatusError, this method takes the lock unconditionally,
            // even when guidCompany is empty.
            DSLCommon.semaphore.ProviderLock.canProcessExclusive(guidCompany, DSLCommon.semaphore.ProviderProcess.CORE_DSL);
            try
            {
                StorageTypeList.getStorage(guidCompany, STR_COMPANY).SaveUpdateDocumentStatus(guidCompany, status, type);
            }
            finally
            {
                // The release sits in finally so that a failing storage save does not leave the
                // company key held; the exception still propagates and the Stop trace below is
                // skipped.
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(guidCompany, DSLCommon.semaphore.ProviderProcess.CORE_DSL);
            }
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
        }

        #endregion

    }
}

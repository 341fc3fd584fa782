/*
 * Exposes document and certificate queries as a thin service layer. Each method resolves a storage
 * backend with StorageTypeList.getStorage and forwards its arguments unchanged to the method of
 * the same name on that backend. Most methods look up the backend by the session guid together
 * with STR_SESSION, while GetDocumentRefsWOSession pairs an index guid with STR_COMPANY. Each call
 * is bracketed by a Start and a Stop trace entry written through SaciLog.Logger, with the method
 * name read by reflection. The class keeps no state of its own here, so the methods can be called
 * in any order.
 */
using System.Collections.Generic;
using DSLCommon;
using DSLCommon.CFD;
using DSLCommon.CFDI;


namespace DigitalStorage
{
    public partial class DigitalStorage : IDigitalStorage
    {
        /// <summary>
        /// Returns whatever certificate array the backend for this session yields; the session guid
        /// serves both as the lookup key and as the first argument to the backend.
        /// </summary>
        public CertificateInfo[] GetCertificateList(string guidSession)
        {
            // The Start entry is written before the lookup, so a failure inside getStorage is
            // still preceded by a trace of the call.
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Start,SaciLog.EventCode.ADD,null));
            var certificateInfoArray = StorageTypeList.getStorage(guidSession, STR_SESSION).GetCertificateList(guidSession);
            // No try/finally surrounds the delegated call, so when the lookup or the backend
            // throws, this Stop entry is not written and the exception reaches the caller.
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Stop,SaciLog.EventCode.ADD,null));
            return certificateInfoArray;
        }

        /// <summary>
        /// CFD variant: the backend receives the session guid and the document guid and returns a
        /// DSLCommon.CFD.Comprobante, which is a different type from the CFDI one returned by the
        /// next two methods.
        /// </summary>
        public DSLCommon.CFD.Comprobante GetComprobanteCFD(string guidSession, string guidDocument)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Start,SaciLog.EventCode.ADD,null));
            // The backend is looked up again on each call; nothing from an earlier call is reused
            // in this class.
            var comprobante = StorageTypeList.getStorage(guidSession, STR_SESSION).GetComprobanteCFD(guidSession, guidDocument);
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Stop,SaciLog.EventCode.ADD,null));
            return comprobante;
        }


        /// <summary>
        /// Takes the same path as GetComprobanteCFD but is typed to DSLCommon.CFDI, so callers
        /// choose the method that matches the document format.
        /// </summary>
        public DSLCommon.CFDI.Comprobante GetComprobanteCFDI(string guidSession, string guidDocument)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Start,SaciLog.EventCode.ADD,null));
            var comprobante = StorageTypeList.getStorage(guidSession, STR_SESSION).GetComprobanteCFDI(guidSession, guidDocument);
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Stop,SaciLog.EventCode.ADD,null));
            return comprobante;

        }

        /// <summary>
        /// Looks the CFDI document up by its UUID string rather than by the document guid; the
        /// backend call is otherwise the same as GetComprobanteCFDI.
        /// </summary>
        public DSLCommon.CFDI.Comprobante GetComprobanteCFDIByUUID(string guidSession, string uuidDocument)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Start,SaciLog.EventCode.ADD,null));
            var comprobante = StorageTypeList.getStorage(guidSession, STR_SESSION).GetComprobanteCFDIByUUID(guidSession, uuidDocument);
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Stop,SaciLog.EventCode.ADD,null));
            return comprobante;
        }


        public List<string> GetDocFieldsInPeriod(string guidSession, string fieldName, string query, int fromDoc, int toDoc)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Start,SaciLog.EventCode.ADD,null));
            var fieldsPeriod = StorageTypeList.getStorage(guidSession, STR_SESSION).GetDocFieldsInPeriod(guidSession, fieldName, query, fromDoc, toDoc);
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Stop,SaciLog.EventCode.ADD,null));
            return fieldsPeriod;
        }

        /// <summary>
        /// Returns MetadataField objects rather than raw strings; fieldList and query pass straight
        /// through, and a null array is not rejected here.
        /// </summary>
        public List<MetadataField> GetDocFieldsUniqueInPeriod(string guidSession, string[] fieldList, string query)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Start,SaciLog.EventCode.ADD,null));
            var fieldsPeriod = StorageTypeList.getStorage(guidSession, STR_SESSION).GetDocFieldsUniqueInPeriod(guidSession, fieldList, query);
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Stop,SaciLog.EventCode.ADD,null));
            return fieldsPeriod;
        }


        /// <summary>
        /// The backend builds the list of lists from keyField, keyValueList and fieldList; this
        /// layer does no null or empty check on either list.
        /// </summary>
        public List<List<string>> GetDocumentFieldValues(string guidSession, string keyField,
            List<string> keyValueList, List<string> fieldList)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Start,SaciLog.EventCode.ADD,null));
            var documentFieldValues = StorageTypeList.getStorage(guidSession, STR_SESSION).GetDocumentFieldValues(guidSession, keyField, keyValueList, fieldList);
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Stop,SaciLog.EventCode.ADD,null));
            return documentFieldValues;
        }

        /// <summary>
        /// This is the session-based reference lookup; GetDocumentRefsWOSession does the same
        /// without a session guid.
        /// </summary>
        public List<MetadataDocumentRef> GetDocumentRefs(string guidSession, string guidDocument)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Start,SaciLog.EventCode.ADD,null));
            var sessionDocRefs = StorageTypeList.getStorage(guidSession, STR_SESSION).GetDocumentRefs(guidSession, guidDocument);
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Stop,SaciLog.EventCode.ADD,null));
            return sessionDocRefs;
        }

        /// <summary>
        /// This is the only method whose key is not a session guid: IndexGuid serves both as the
        /// lookup key and as the backend's first argument.
        /// </summary>
        public List<MetadataDocumentRef> GetDocumentRefsWOSession(string IndexGuid, string guidDocument)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Start,SaciLog.EventCode.ADD,null));
            // getStorage is called with STR_COMPANY rather than the STR_SESSION used by every
            // other method in this class.
            var sessionDocRefs = StorageTypeList.getStorage(IndexGuid, STR_COMPANY).GetDocumentRefsWOSession(IndexGuid, guidDocument);
            SaciLog.Logger.Write(new SaciLog.LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", SaciLog.EntryLogType.METODO, SaciLog.EntryLogCategory.PROCESO, SaciLog.TraceEventType.Stop,SaciLog.EventCode.ADD,null));
            return sessionDocRefs;
        }

    }
}

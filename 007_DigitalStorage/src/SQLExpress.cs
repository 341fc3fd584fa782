/*
 * Keeps one current status row per document GUID, updated in place or inserted, and appends rows
 * to a separate history table. A single data context, created in the constructor, serves every
 * method, and each write method calls SubmitChanges before returning.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using DigitalStorage.Context;
using Validator;

namespace DigitalStorage
{
    public class SQLExpress : IDatabaseInterface
    {
        /// <summary>
        /// Shared by all methods, so entities loaded here stay tracked by this context for the
        /// instance's lifetime.
        /// </summary>
        DigitalStorageDataContext _db;

        public SQLExpress()
        {
            _db = new DigitalStorageDataContext(); ;
        }
        public IQueryable<DocumentStatus> GetDocumentStatus(Guid guidDocument)
        {
            // The query is deferred and runs against _db only when enumerated.
            return _db.DocumentStatus.Where(w => w.DocumentGuid == guidDocument);
        }
        public void InsertUpdateDocumentStatus(DocumentStatus obj)
        {
            var list = _db.DocumentStatus.Where(w => w.DocumentGuid == obj.DocumentGuid);
			// When a row exists, obj's fields are copied onto the first match; obj itself is never
			// attached.
			if (list.Count() > 0)
            {
                list.First().ErrorMessage = obj.ErrorMessage;
                list.First().iError = obj.iError;                
                list.First().Status = obj.Status;
                list.First().LastmodifiedDate = obj.LastmodifiedDate;
			}
            else
            {
                _db.DocumentStatus.InsertOnSubmit(obj);
            }

            // Saves either branch's change.
            _db.SubmitChanges(); 
        }
        public void InsertDocumentStatusHistorical(DocumentStatusHistorical obj)
        {
            // Every call adds a row, so the document's earlier statuses stay in its history.
            _db.DocumentStatusHistoricals.InsertOnSubmit(obj);

            _db.SubmitChanges();
        }
    }

}

/*
 * Data access contract: query status records by document guid, insert or update one, and store a
 * historical record.
 */
using System;
using System.Linq;

namespace StorageBaseEntities.Base
{
    public interface IDatabaseInterface
    {

        IQueryable<DocumentStatus> GetDocumentStatus(Guid guidDocument);
        void InsertUpdateDocumentStatus(DocumentStatus obj);
        void InsertDocumentStatusHistorical(object obj);
    }
}

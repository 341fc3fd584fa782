/*
 * Implements IDatabaseInterface with no storage behind it: each query and each insert or update
 * throws NotSupportedException, so any caller using this class fails on its first database call.
 */
using System;
using System.Linq;

namespace DigitalStorage
{
    using global::DigitalStorage.Context;

    public class EmptyDatabase : IDatabaseInterface
    {
        /// <summary>
        /// Throws at call time, before any query is built, so no IQueryable is returned to
        /// enumerate later.
        /// </summary>
        public System.Linq.IQueryable<global::DigitalStorage.Context.DocumentStatus> GetDocumentStatus(System.Guid guidDocument)
        {
            throw new NotSupportedException();
        }

        public IQueryable<DocumentLocation> GetDocumentLocation(System.Guid guidDocument)
        {
            throw new NotSupportedException();
        }

        public void InsertUpdateDocumentStatus(DocumentStatus obj)
        {
            throw new NotSupportedException();
        }

        public void InsertDocumentStatusHistorical(DocumentStatusHistorical obj)
        {
            throw new NotSupportedException();
        }

        public void InsertUpdatePathLocation(DocumentLocation obj)
        {
            throw new NotSupportedException();
        }
    }
}

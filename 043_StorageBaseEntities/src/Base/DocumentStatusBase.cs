/*
 * Base type holding a document guid, index name, database interface and configuration client; its
 * constructor sets none of them.
 */
using System;

namespace StorageBaseEntities.Base
{
    public class DocumentStatusBase
    {
        protected readonly Guid _guidDocument;
        protected readonly string _indexName;
        protected IDatabaseInterface _db;

        private TorvoTo.ConfigurationServices.ConfigurationClient _config;

        public DocumentStatusBase()
        {
        }

    }
}

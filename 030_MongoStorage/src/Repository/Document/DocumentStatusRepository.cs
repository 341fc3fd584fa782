/*
 * Document-status repository with the read pair plus Add and Delete; reads give a new
 * DocumentStatus or an empty sequence, and both writes report 0 for every argument without
 * changing anything.
 */
using StorageBaseEntities;
using System.Collections.Generic;

namespace MongoStorage.Repository.Document
{
    public class DocumentStatusRepository : DigitalStorageRepository.Document.DocumentStatusRepository
    {
        public override DocumentStatus GetResult<TParameter>(TParameter parametros)
        {
            DocumentStatus result = new DocumentStatus();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        public override IEnumerable<DocumentStatus> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<DocumentStatus> result = new List<DocumentStatus>();
            switch (typeof(TParameter).GetType().ToString())
            {
            }
            return result;
        }

        /// <summary>
        /// Returns 0 whatever parametros holds; Delete below does the same.
        /// </summary>
        public override int Add<TParameter>(TParameter parametros)
        {
            return 0;
        }

        public override int Delete<TParameter>(TParameter parametros)
        {
            return 0;
        }
    }
}

/*
 * Returns a new, empty Metadata from GetResult and an empty list from GetResults, whatever
 * parameter is passed; each switch reads only the parameter's type name and has no case that
 * changes the result. Unlike its siblings, the constructor sets no company guid on the
 * DataContext.
 */
using DigitalStorageRepository.Parameters.Document;
using DigitalStorageRepository.Document;
using DSLCommon;
using SQLStorage.Repository.SQLQM;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace SQLStorage.Repository.Document
{
    // Metadata here is the document's metadata, not the sibling namespace SQLStorage.Repository.Metadata.
    using Metadata = DSLCommon.Metadata;

    public class DocumentMetadataRespository : DigitalStorageRepository.Document.DocumentMetadataRespository
    {
        string jsonConfig;
        SQLQM.DataContext _dataContext;

        public DocumentMetadataRespository()
        {
            jsonConfig = string.Empty;
            
            _dataContext = new SQLQM.DataContext();
        }

        /// <summary>
        /// A null parametros throws at GetType before anything is returned.
        /// </summary>
        public override Metadata GetResult<TParameter>(TParameter parametros)
        {
            Metadata metadataDocument = new Metadata();

            switch (parametros.GetType().ToString())
            {
                default:
                    string typeName = parametros.GetType().ToString();
                    break;
            }

            return metadataDocument;
        }

        /// <summary>
        /// The empty list is returned as IEnumerable, so callers get an empty sequence rather than
        /// null.
        /// </summary>
        public override IEnumerable<Metadata> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<Metadata> myDocument = new List<Metadata>();

            switch (parametros.GetType().ToString())
            {
                default:
                    string typeName = parametros.GetType().ToString();
                    break;
            }
            return myDocument;
        }     
    }
}

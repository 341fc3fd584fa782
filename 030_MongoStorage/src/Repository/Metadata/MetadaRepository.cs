/*
 * Supplies the Mongo storage overrides for two metadata repository base classes, one for document
 * files and one for documents. In both classes, the single-result lookup returns a newly
 * constructed Metadata and the list lookup returns a new empty list, whatever parameter is passed.
 * Callers therefore get default values rather than stored data.
 */
using DigitalStorageRepository.Metadata;
using DSLCommon;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MongoStorage.Repository.Metadata
{
    public class MetadaRepository
    {
    }

    /// <summary>
    /// Overrides the same-named base class; the argument's value is never read.
    /// </summary>
    public class MetadataDocumentFileRepository : DigitalStorageRepository.Metadata.MetadataDocumentFileRepository
    {
        public override DSLCommon.Metadata GetResult<TParameter>(TParameter parametros)
        {
            DSLCommon.Metadata result = new DSLCommon.Metadata() ;
            string tipo = typeof(TParameter).GetType().ToString();
            return result;
        }

        /// <summary>
        /// The returned sequence is never null, so callers can enumerate it directly and see zero
        /// items.
        /// </summary>
        public override IEnumerable<DSLCommon.Metadata> GetResults<TParameter>(TParameter parametros)
        {
            List<DSLCommon.Metadata> result = new List<DSLCommon.Metadata>();
            string tipo = typeof(TParameter).GetType().ToString();
            return result;

        }
    }

    /// <summary>
    /// Behaves the same as the file variant above, but for the document base class.
    /// </summary>
    public class MetadataDocumentRepository : DigitalStorageRepository.Metadata.MetadataDocumentRepository
    {
        public override DSLCommon.Metadata GetResult<TParameter>(TParameter parametros)
        {
            DSLCommon.Metadata result = new DSLCommon.Metadata();
            string tipo = typeof(TParameter).GetType().ToString();
            return result;
        }

        public override IEnumerable<DSLCommon.Metadata> GetResults<TParameter>(TParameter parametros)
        {
            List<DSLCommon.Metadata> result = new List<DSLCommon.Metadata>();
            string tipo = typeof(TParameter).GetType().ToString();
            return result;
        }
    }
}

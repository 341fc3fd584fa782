using DigitalStorage.Context;
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;

namespace DigitalStorage
{
    ///11Dic2015/// - Base interface for implementing database access methods
    public interface IDatabaseInterface
    {
        /// <summary>
        /// Obtain document's status, independent from storage type ///11Dic2015
        /// </summary>
        /// <param name="guidDocument">Document id.</param>
        /// <returns></returns>
        IQueryable<DocumentStatus> GetDocumentStatus(Guid guidDocument);
        /// <summary>
        /// Insert or update actual status to worker database ///11Dic2015
        /// </summary>
        /// <param name="obj">Status object</param>
        void InsertUpdateDocumentStatus(DocumentStatus obj);
        /// <summary>
        /// Insert status to historical status table ///11Dic2015
        /// </summary>
        /// <param name="obj">Historical status object</param>
        void InsertDocumentStatusHistorical(DocumentStatusHistorical obj);
    }
    
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(AnonymousType = true)]
    public enum DatabaseType
    {
		/// <remarks/>
		Empty,
        SQLCompact,
        /// <remarks/>
        SQLExpress
    }
}

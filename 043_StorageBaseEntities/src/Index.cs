using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using TorvoTo.DigitalStorageDocStyleService;
using TorvoTo.DigitalStorageServices;

namespace StorageBaseEntities
{
    /// <summary>
    /// Describes one search index: its location, field names, security members and an optional
    /// shared writer.
    /// </summary>
    public class Index
    {
        public enum IndexScope
        {
            UNDEFINED,
            LOCAL,
            WINDOWS_AZURE_CLOUD,
            AMAZON
        }

        /// <summary>
        /// Indica el path físico donde está el indice.
        /// TODO SON SUBDIRECTORIOS DENTRO DEL RUTA FÍSICA ESPECIFICADA EN EL APP.CONFIG
        /// </summary>
        public string locationPath { get; set; }

        /// <summary>
        /// Indica el nombre del índice.
        /// </summary>
        public string name { get; set; }

        /// <summary>            
        ///  Indica cuantos documentos hay en el índice.
        /// </summary>
        public int numDocs { get; set; }

        /// <summary>            
        ///  Indica alias para el índice.
        /// </summary>
        public string alias { get; set; }

        /// <summary>
        /// Indica la fecha/hora del TIMESTAMP del índice, formato SQL
        /// </summary>
        public string timeStamp { get; set; }

        /// <summary>
        ///  Esta propiedad no es alimentada desde el índice, pero esta información puede llenarse cuando se GETINFO del índice, para así poder promover los índices desde uno hacia otro
        ///  Basta con setear esta propiedad con el número de índices definidos en el repositorio y que se quieren promover.
        /// </summary>
        public string accessibility { get; set; }

        /// <summary>
        /// Indica los campos que contiene el índice. NOMBRES DE LOS CAMPOS/METADADOS DEL INDICE
        /// </summary>
        public List<string> fieldNames { get; set; }

        /// <summary>
        /// Propiedades de los indices 
        /// </summary>
        public TorvoTo.DigitalStorageDocStyleService.IndexMetadata metadata { get; set; }

        /// <summary>
        ///  Propiedades de seguridad del índice 
        /// </summary>
        public List<TorvoTo.DigitalStorageDocStyleService.IndexSecurityMember> securityMembers { get; set; }

        /// <summary>
        ///  Dónde se encuentra el índice 
        /// </summary>
        public String uri { get; set; }

        /// <summary>
        /// Logical Index type FILESYSTEM, AZURE, AMAZON, ETC.
        /// Shows the type of data center we are dealing with.
        /// </summary>
        public IndexScope indexScope;

        /// <summary>
        /// Objeto de la referencia del data center en azure.
        /// </summary>
        public string cloudProvidersStorageConnection;

        /// <summary>
        /// Lock object shared with the storage services to serialize writers on this index.
        /// </summary>
        public TorvoTo.DigitalStorageServices.StringLock luceneWriterLock;

        /// <summary>
        /// Physical position of the index in the data center.
        /// </summary>
        public string indexDirectory;

        /// <summary>
        /// XmlIgnore keeps the live writer out of serialized copies of the index, so a deserialized
        /// Index never reports an open writer.
        /// </summary>
        [XmlIgnore]
        /// <summary>
        /// variable de control para un writer, este writer puede ser compartido, 
        /// se define así por la configuración del webConfig "LuceneOpeningMode"
        /// </summary>
        public IndexWriter transactionalWriter { get; set; }

        /// <summary>
        /// Indica si el índice cuenta con un transaccional writter abierto.
        /// </summary>
        public bool hasTransactionalWriter()
        {
            if (transactionalWriter == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}

/*
 * Status record for one document, typed with MetadataEstatus; DocumentCertificate.SetMetadata
 * creates one for each write and reads Status from it to tag the metadata.
 */
using System;
using DSLCommon;
using DSLCommon.Interface;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using StorageBaseEntities.Base;

namespace StorageBaseEntities
{
    public class DocumentStatusDS : DocumentStatusBase
    {
        #region Properties

        string _iError;
        string _errorMessage;
        MetadataEstatus _status;
        DateTime _lastmodifiedDate;
        Guid _guidDocto;
        #endregion

        #region Constructors
        /// <summary>
        /// Only the guid is stored; every other field keeps its type's default until a setter
        /// assigns it.
        /// </summary>
        public DocumentStatusDS(Guid guidDocument, string indexName)
        {
            _guidDocto = guidDocument;
        }
        #endregion

        #region Methods
        public Guid guidDocto
        {
            get { return _guidDocto; }
        }

        public string iError
        {
            get { return _iError; }
            set { _iError = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        /// <summary>
        /// Unset, this holds default(MetadataEstatus); DocumentCertificate.SetMetadata checks it
        /// with Enum.IsDefined and uses Creado when it is not a named member.
        /// </summary>
        public MetadataEstatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public DateTime LastmodifiedDate
        {
            get { return _lastmodifiedDate; }
            set { _lastmodifiedDate = value; }
        }

        public DocumentStatus GetDocumentStatus()
        {
            return null;
        }

        public void SaveUpdateDocumentStatus(MetadataEstatus status)
        {
        }

        #endregion

    }
}

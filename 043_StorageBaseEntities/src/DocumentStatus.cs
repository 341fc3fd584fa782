/*
 * Plain data holder for a document's status record in the data center: its guid, creation and
 * last-change times, a nullable numeric status and error text, with no behavior beyond get and
 * set.
 */
using System;
using DSLCommon;
using StorageBaseEntities.Base;
using System.Data.SqlTypes;
using System.Net.NetworkInformation;


namespace StorageBaseEntities
{
    /// <summary>
    /// Clase que representa el estatus de un documento en el data center
    /// </summary>
    public class DocumentStatus
    {
        Guid _DocumentGuid;
        DateTime _CreatedDate;
        DateTime _LlastmodifiedDate;
        int? _Status;
        String _iError;
        string _ErrorMessage;
        /// <summary>
        /// Defaults are Guid.Empty, both dates set to the local time of construction, Status 0
        /// rather than null, and empty strings for both error fields.
        /// </summary>
        public DocumentStatus()
        {
            _DocumentGuid = Guid.Empty;
            _CreatedDate = DateTime.Now;
            _LlastmodifiedDate = DateTime.Now;
            _Status = 0;
            _iError = string.Empty;
            _ErrorMessage = string.Empty;
        }

        public Guid DocumentGuid
        {
            get { return _DocumentGuid; }
            set { _DocumentGuid = value; }
        }

        public DateTime CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; }
        }

        public DateTime LastmodifiedDate
        {
            get { return _LlastmodifiedDate; }
            set { _LlastmodifiedDate = value; }
        }

        /// <summary>
        /// Nullable, so a caller may set it to null even though the constructor starts it at 0.
        /// </summary>
        public int? Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public String iError
        {
            get { return _iError; }
            set { _iError = value; }
        }

        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
        }
    }
}

/*
 * Central names and numbers shared by the database layer: the database name, three table names,
 * the column names used in queries and by the row readers, the 1/0 values stored in flag columns,
 * and two ordered sequences of step numbers. DBManager walks the TABLES list each time it opens
 * the database. Any listed table it cannot find is regenerated, and if regeneration fails the open
 * reports failure.
 */
using System.Collections.Generic;

namespace DBManager.Constants
{
    public static class Constants
    {
        /// <summary>
        /// Tables checked on every open, in this order. Adding a name here makes DBManager look for
        /// that table and try to rebuild it if it is absent. The initializer can read the constants
        /// declared below because const values are fixed at compile time.
        /// </summary>
        public static List<string> TABLES = new List<string>()
        {
            TABLE_NAME,
            AUTOMATEDDOWNLOADCOMPANIES_TABLE_NAME,
            SCHEDULEDREQUESTS_TABLE_NAME
        };
        public const string TABLE_NAME = "Synchronizer";
        public const string AUTOMATEDDOWNLOADCOMPANIES_TABLE_NAME = "AutomatedDownloadCompanies";
        public const string SCHEDULEDREQUESTS_TABLE_NAME = "ScheduledRequests";
        public const string DB_NAME = "Sync";
        /// <summary>
        /// Values written to flag columns such as ActiveFlag, BusyFlag or DoneFlag. The row readers
        /// turn a NULL flag into 0, the same value as FLAG_INACTIVE.
        /// </summary>
        public const int FLAG_ACTIVE = 1;
        public const int FLAG_INACTIVE = 0;
        // COMMON PARAMS
        public const string BUSY_FLAG = "BusyFlag";
        public const string DONE_FLAG = "DoneFlag";
        public const string CANCELLED_FLAG = "CancelledFlag";
        public const string DELETE_READY_FLAG = "DeleteReadyFlag";
        public const string SEEN_FLAG = "SeenFlag";
        /// <summary>
        /// Several column strings differ from the constant names: COMPANY_ACTIVE_FLAG is
        /// ActiveFlag, GUID_COMPANY is GuidDSL and LICENSE_TOKEN is LicToken. Queries must use the
        /// string values.
        /// </summary>
        public const string COMPANY_ACTIVE_FLAG = "ActiveFlag";
        public const string CURRENT_PROCESS = "CurrentProcess";
        public const string CREATION_DATE = "CreationDate";
        public const string ERROR_CODE = "ErrorCode";
        public const string ERROR_DESCRIPTION = "ErrorDescription";
        public const string ERROR_DETAIL = "ErrorDetail";
        public const string ID_OPERATION = "IdOperation";
        public const string RFC = "RFC";
        public const string GUID_COMPANY = "GuidDSL";
        public const string DOCUMENT_STATUS = "DocumentStatus";
        public const string INSTANCE_ID = "InstanceId";
        public const string CLOUD_TOKEN = "CloudToken";
        public const string LICENSE_TOKEN = "LicToken";
        public const string GUID_PROCESS = "GuidProcess";
        public const string TIME_STAMP = "TimeStamp";
        public const string PERIODICITY = "Periodicity";
        public const string LAST_REQUEST_DATE = "LastRequestDate";
        public const string REFRESH_TOKEN = "RefreshToken";
        public const string CLIENT_SECRET = "ClientSecret";
        public const string CLIENT_ID = "ClientId";
        public const string SERVICE_ID = "ServiceId";
        public const string ID_TOKEN = "IdToken";
        public const string GRANT_TYPE = "GrantType";
        public const string SCOPE = "Scope";
        public const string REDIRECT_URI = "RedirectUri";
        public const string CERTIFICATE = "Certificate";
        public const string CERTIFICATE_KEY = "CertificateKey";
        public const string CERTIFICATE_PASSWORD = "CertificatePassword";
        public const string DOCUMENTS_TO_DOWNLOAD = "DocumentsToDownload";
        public const string TRIES = "Tries";
        public const string COUNT_DOWN = "CountDown";
        public const string REQUEST_BEGIN_DATE = "RequestBeginDate";
        public const string REQUEST_END_DATE = "RequestEndDate";
        public const string REQUEST_STATUS = "RequestStatus";
        public const string REQUEST_TYPE = "RequestType";
        public const string DOWNLOAD_TYPE = "DownloadType";
        public const string STATUSID = "StatusId";
        public const string APPLICATION_ID = "ApplicationId";
        public const string GUID_PROCESS_DOWNLOAD = "GuidProcessDownload";
        public const string NUMBER_DOCUMENTS = "NumberDocuments";

        /// <summary>
        /// Constants for specific download process, refering to steps 
        /// to process a single file.
        /// </summary>
        public const int DOWNLOADING = 1;
        /// <summary>
        /// Per-file steps run 1 to 6 in this order, the same codes listed beside
        /// ScheduledRequestsTableDTO.CurrentProcess.
        /// </summary>
        public const int UNZIPPING = 2;
        public const int VALIDATING = 3;
        public const int UPLOADING = 4;
        public const int UPDATING_METADATA = 5;
        public const int FINALIZED = 6;

        /// <summary>
        /// Constants for requests process, refering to the steps
        /// of a download request
        /// </summary>
        public const int MAKING_REQUEST = 1;
        /// <summary>
        /// Request-level steps 1 to 5 reuse numbers from the per-file sequence above, so a stored
        /// value alone does not say which sequence it belongs to.
        /// </summary>
        public const int ASKING_REQUEST_STATUS = 2;
        public const int INSERTING_REQUEST_TO_DOWNLOAD = 3;
        public const int ASKING_DOWNLOAD_STATUS = 4;
        public const int DONE = 5;
    }
}

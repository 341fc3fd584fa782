/*
 * Defines two code enums: ErrorCode for controller responses (401 and 600 to 606) and ProcessError
 * for process failures (100 to 110). Each member has a Description of the form SSCi-number.
 * ErrorResponseHandler appends the member's integer value to the TITLE_SSCI_ and DETAIL_SSCI_
 * prefixes to find its texts. Several members share a value with another member.
 */
using System.ComponentModel;

namespace ErrorHandlerCommon.Enums
{
    public enum ErrorCode
    {
        [Description("SSCi-401")]
        SSCi_401 = 401,
        [Description("SSCi-600")]
        SSCi_600 = 600,
        [Description("SSCi-601")]
        SSCi_601 = 601,
        [Description("SSCi-602")]
        SSCi_602 = 602,
        [Description("SSCi-603")]
        SSCi_603 = 603,
        [Description("SSCi-604")]
        SSCi_604 = 604,
        [Description("SSCi-605")]
        SSCi_605 = 605,
        [Description("SSCi-606")]
        SSCi_606 = 606,
        /// <summary>
        /// Names used by the scheduled downloads (047) and the scheduler (064), on the codes whose
        /// texts they mean.
        /// </summary>
        [Description("SSCi-401")]
        InvalidToken = 401,
        /// <summary>
        /// These members share values with the SSCi_ members, so they compare equal to them and
        /// resolve to the same texts. ToString on such a value may yield either name.
        /// </summary>
        [Description("SSCi-601")]
        EC0001 = 601,
        [Description("SSCi-601")]
        NotResolveRequest = 601,
        [Description("SSCi-601")]
        CODE601_ERROR_SQLITE_RECORD_INSERT_GENERAL = 601,
        [Description("SSCi-602")]
        EC0002 = 602,
        [Description("SSCi-602")]
        CODE602_ERROR_SQLITE_RECORD_UPDATE_GENERAL = 602,
        [Description("SSCi-603")]
        Exception = 603,
        [Description("SSCi-606")]
        RequestFailed = 606
    }

    public enum ProcessError
    {
        [Description("SSCi-100")]
        SSCi_100 = 100,
        [Description("SSCi-101")]
        SSCi_101 = 101,
        [Description("SSCi-102")]
        SSCi_102 = 102,
        [Description("SSCi-103")]
        SSCi_103 = 103,
        [Description("SSCi-104")]
        SSCi_104 = 104,
        [Description("SSCi-105")]
        SSCi_105 = 105,
        [Description("SSCi-106")]
        SSCi_106 = 106,
        [Description("SSCi-107")]
        SSCi_107 = 107,
        [Description("SSCi-108")]
        SSCi_108 = 108,
        [Description("SSCi-109")]
        SSCi_109 = 109,
        [Description("SSCi-110")]
        SSCi_110 = 110,
        /// <summary>
        /// These equal SSCi_101 and SSCi_108.
        /// </summary>
        [Description("SSCi-101")]
        CommunicationForPlatform = 101,
        [Description("SSCi-108")]
        DownloadProcess = 108
    }
}

/*
 * Defines the service's error codes, severity types and error categories, each member tagged with
 * a Description attribute holding its short text form.
 */
using System.ComponentModel;

namespace AlroRex.ErrorHandling
{
    /// <summary>
    /// The numeric values matter: the error-handling helpers append (int)code to label prefixes, so
    /// SSCi_601 becomes the name TITLE_SSCI_601.
    /// </summary>
    public enum ErrorCode
    {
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
        SSCi_605 = 605
    }

    /// <summary>
    /// Calling ToString on these gives the member name, such as INFO, not the Description text.
    /// </summary>
    public enum ErrorType
    {
        [Description("info")]
        INFO = 0,
        [Description("warning")]
        WARNING = 1,
        [Description("severe")]
        SEVERE = 2,
        [Description("config")]
        CONFIG = 3
    }

    public enum ErrorCategory
    {
        [Description("db")]
        DATABASE = 0,
        [Description("validate")]
        VALIDATE = 1,
        [Description("client")]
        CLIENT = 2,
        [Description("server")]
        SERVER = 3
    }
}

/*
 * Serializable response with public error and warning codes, messages, and a flag for each.
 */
using System;

namespace DSLCommon
{
    [Serializable]
    public class ValidateCerResponseSer
    {
        public string CodError;
        public string WarningCodError;
        public string ErrorMessage;
        public string WarningMessage;

        public bool HasError;
        public bool HasWarning;
    }
}

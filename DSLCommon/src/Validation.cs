using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DSLCommon
{
    /// <summary>
    /// Result of a validation: the errors (codes of DSLErrorHandler's dictionary or texts) and
    /// warnings, each kept '|'-separated in the order they were added.
    /// </summary>
    [Serializable]
    public class ValidateXMLResponse
    {
        public string ErrorMessage { get; set; }
        public string WarningMessage { get; set; }
        public string CodError { get; set; }
        public string WarningCodError { get; set; }
        /// <summary>The XML text that was validated, set by the documents once it passed.</summary>
        public string xmlValid { get; set; }

        public bool HasError
        {
            get { return !string.IsNullOrEmpty(ErrorMessage); }
            set { if (!value) { ErrorMessage = string.Empty; } }
        }

        public bool HasWarning
        {
            get { return !string.IsNullOrEmpty(WarningMessage); }
            set { if (!value) { WarningMessage = string.Empty; } }
        }

        public ValidateXMLResponse()
        {
            ErrorMessage = string.Empty;
            WarningMessage = string.Empty;
        }

        public void AddError(string error)
        {
            if (string.IsNullOrEmpty(CodError))
            {
                CodError = error;
            }
            ErrorMessage = string.IsNullOrEmpty(ErrorMessage) ? error : ErrorMessage + "|" + error;
        }

        public void AddWarning(string warning)
        {
            if (string.IsNullOrEmpty(WarningCodError))
            {
                WarningCodError = warning;
            }
            WarningMessage = string.IsNullOrEmpty(WarningMessage) ? warning : WarningMessage + "|" + warning;
        }

        /// <summary>The '|'-separated errors as text: each code by its message, other entries as they are.</summary>
        public string GetErrorMessageFromArray(string errors)
        {
            return string.Join(", ", (errors ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(e => { string m = DSLErrorHandler.DSLErrorConvert(e).SaciMessage; return string.IsNullOrEmpty(m) ? e : m; }));
        }
    }

    /// <summary>Result of the validation of a certificate (CSD) and its private key.</summary>
    [Serializable]
    public class ValidateCerResponse : ValidateXMLResponse
    {
        public ValidateCerResponseSer Validations { get; set; }
        public CertificadoPublico CertificadoPublico { get; set; }
        public bool isInDSLPublicCertificate { get; set; }
    }

    /// <summary>Result of the validation of a public certificate.</summary>
    [Serializable]
    public class ValidatePublicCerResponse : ValidateCerResponse
    {
    }
}

using System;

namespace UploadValidations.Entities
{
    /// <summary>Contiene la información correspondiente al certificado y sello utilizado en la comprobación de comprobantes fiscales.</summary>
    public class SealDataResult
    {
        /// <summary>
        /// All four values are strings exactly as they appear in the document, with no parsing or
        /// format check here.
        /// </summary>
        private string _certificate;
        private string _digitalSeal;
        private string _certificateNumber;
        private string _version;

        /// <summary>
        /// Obtiene o establece el certificado con el cual se generó el sello del comprobante fiscal que se venga
        /// a comprobar.
        /// </summary>
        public string Certificate { get { return _certificate; } set { _certificate = value; } }

        /// <summary>
        /// Obtiene o establece el sello del comprobante fiscal que se está comprobando.
        /// </summary>
        public string DigitalSeal { get { return _digitalSeal; } set { _digitalSeal = value; } }

        /// <summary>
        /// Obtiene o establece el número de certificado del sello del comprobante fiscal.
        /// </summary>
        public string CertificateNumber { get { return _certificateNumber; } set { _certificateNumber = value; } }

        /// <summary>
        /// Obtiene o establece la versión del comprobante que está siendo comprobado.
        /// </summary>
        public string Version { get { return _version; } set { _version = value; } }
    }
}

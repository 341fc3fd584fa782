namespace UploadValidations.Common
{
    /// <summary>
    /// A CFD being sealed by BLCryptographicService: the issuer whose PFX signs it, and the seal, certificate number,
    /// certificate version and certificate (Base64) written back.
    /// </summary>
    public class CFD
    {
        public TaxPayers TaxPayers { get; set; }

        public string DigitalSeal { get; set; }

        public string NoCertificate { get; set; }

        public string Version { get; set; }

        public string Certificate { get; set; }
    }
}

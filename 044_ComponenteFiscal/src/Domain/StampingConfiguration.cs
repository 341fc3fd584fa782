namespace ComponenteFiscal.Domain
{
    /// <summary>
    /// Lo necesario para timbrar: el documento y su firma, la conexión al servicio de timbrado y la licencia.
    /// </summary>
    public class StampingConfiguration
    {
        public SenderConfig SenderConfig { get; set; }
        public Connection Connection { get; set; }
        public LicenseConfig LicenseConfig { get; set; }
    }

    public class SenderConfig
    {
        /// <summary>XML del comprobante a timbrar.</summary>
        public string XmlDocument { get; set; }
        /// <summary>Si es verdadero, el comprobante se sella con cerBytes/keyBytes/Password antes de enviarse.</summary>
        public bool SignXml { get; set; }
        public byte[] cerBytes { get; set; }
        public byte[] keyBytes { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// Dirección del servicio de timbrado y tiempo de espera en milisegundos (0: el del cliente).
    /// </summary>
    public class Connection
    {
        public string Url { get; set; }
        public int Timeout { get; set; }
    }

    public class LicenseConfig
    {
        /// <summary>Número de serie de la licencia, enviado al servicio de timbrado.</summary>
        public string SN { get; set; }
    }
}

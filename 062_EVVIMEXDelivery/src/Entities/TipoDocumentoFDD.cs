using System.ComponentModel;

namespace EVVIMEXDelivery.Entities
{
    /// <summary>
    /// Enumerador para el uso del los endpoints de facturación con el pac style
    /// </summary>
    public enum TipoDocumentoFDD
    {
        /// <summary>
        /// Zero is the default value, so an unset field reads as NA.
        /// </summary>
        [Description("NA")]
        NA = 0,
        [Description("Comprobante")]
        Comprobante = 1,
        [Description("OtrosDocumentos")]
        OtrosDocumentos = 2,
        [Description("Retencion")]
        Retencion = 3,
        [Description("ContElectronica")]
        ContElectronica = 4
    }
}

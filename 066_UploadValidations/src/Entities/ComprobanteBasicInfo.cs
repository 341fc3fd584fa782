/*
 * Public fields summarizing a fiscal document header: issue date, issuer and receiver RFCs,
 * certificate, seal, series, folio and approval data.
 */
using System;
using DSLCommon;
namespace UploadValidations.Entities
{
    public class ComprobanteBasicInfo
    {
        public DateTime FechaComprobante;
        /// <summary>
        /// String fields start as empty strings rather than null, and documentType starts as
        /// MetadataType.CFD.
        /// </summary>
        public string RFCEmisor = "";
        public string RFCReceptor = "";
        public string Version = "";
        public string Certificado = "";
        public string NoCertificado = "";
        public string Sello = "";
        public string Serie = "";
        public string Folio = "";
        public string NoAprobacion = "";
        public string AnoAprobacion = "";
        public Boolean ComplementoRegistroFiscal = false;
        public MetadataType documentType = MetadataType.CFD;
    }
}

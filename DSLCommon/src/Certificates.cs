using System;
using System.Xml;
using System.Xml.Serialization;
using DSLCommon.Interface;

namespace DSLCommon
{
    /// <summary>Status of a CSD against the SAT's list, as the storage reports it.</summary>
    public enum CertificateInfoActualCSDStatus
    {
        CSDNoDefinido, activo, CSDVencido, CSDInvalido, Certificado_indeterminado, Certificado_Revocado_o_Caduco, Certificado_no_emitido_por_el_SAT, Valid, Invalid
    }

    /// <summary>What the X.509 certificate of a CSD says of itself.</summary>
    [Serializable]
    [XmlType(Namespace = Metadata.XmlNamespace)]
    public class CertificateInfo
    {
        public string GuidCertificate { get; set; }
        public string SerialNumber { get; set; }
        public string SubjectName { get; set; }
        public string IssuerName { get; set; }
        public DateTime NotBefore { get; set; }
        public DateTime NotAfter { get; set; }
        public bool IsTestingCertificate { get; set; }
        public CertificateInfoActualCSDStatus ActualCSDStatus { get; set; }
    }

    /// <summary>A company's CSD: certificate (Base64), private key (kept encrypted) and its data.</summary>
    [Serializable]
    [XmlType(Namespace = Metadata.XmlNamespace)]
    [XmlRoot(Namespace = Metadata.XmlNamespace, IsNullable = false)]
    public class Certificado : IDocumentBase
    {
        public CertificateInfo CertificateInf { get; set; }
        public string LlavePublica { get; set; }
        public string LlavePrivada { get; set; }
    }

    /// <summary>A certificate published by the SAT (someone else's CSD or FIEL) and its status in the SAT's list.</summary>
    [Serializable]
    [XmlType(Namespace = Metadata.XmlNamespace)]
    [XmlRoot(Namespace = Metadata.XmlNamespace, IsNullable = false)]
    public class CertificadoPublico : IDocumentBase
    {
        public CertificateInfo CertificateInf { get; set; }
        public string LlavePublica { get; set; }
        public CertificateSATType CertificateSATType { get; set; }
        public string Version { get; set; }
    }
}

/*
 * Maps the SAT's TimbreFiscalDigital stamp to a class whose six properties the XmlSerializer reads
 * and writes as attributes of that name, in the namespace XmlNamespace.
 */
using System;
using System.Xml.Serialization;

namespace DSLCommon.CFDI
{
    /// <summary>The SAT's stamp of a CFDI (complement TimbreFiscalDigital 1.0).</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = TimbreFiscalDigital.XmlNamespace)]
    [XmlRoot(Namespace = TimbreFiscalDigital.XmlNamespace, IsNullable = false)]
    public class TimbreFiscalDigital
    {
        public const string XmlNamespace = "http://www.sat.gob.mx/TimbreFiscalDigital";

        [XmlAttribute] public string version { get; set; }
        [XmlAttribute] public string UUID { get; set; }
        /// <summary>
        /// The XmlSerializer reads and writes this DateTime in the xsd:dateTime text form.
        /// </summary>
        [XmlAttribute] public DateTime FechaTimbrado { get; set; }
        [XmlAttribute] public string selloCFD { get; set; }
        [XmlAttribute] public string noCertificadoSAT { get; set; }
        [XmlAttribute] public string selloSAT { get; set; }
    }
}

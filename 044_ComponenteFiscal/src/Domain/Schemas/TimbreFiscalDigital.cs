/*
 * Maps the stamp complement XML for XmlSerializer, with every value as an attribute of one root
 * element in the namespace Ns.
 */
using System;
using System.Xml.Serialization;

namespace ComponenteFiscal.Domain.Schemas
{
    /// <summary>
    /// Complemento Timbre Fiscal Digital 1.0 que el servicio de timbrado devuelve.
    /// </summary>
    [XmlRoot(Namespace = Ns, IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = Ns)]
    public class TimbreFiscalDigital
    {
        public const string Ns = "http://www.sat.gob.mx/TimbreFiscalDigital";

        /// <summary>
        /// New instances write 1.0 unless it is changed.
        /// </summary>
        [XmlAttribute] public string version = "1.0";
        [XmlAttribute] public string UUID;
        [XmlAttribute] public DateTime FechaTimbrado;
        [XmlAttribute] public string selloCFD;
        [XmlAttribute] public string noCertificadoSAT;
        [XmlAttribute] public string selloSAT;
    }
}

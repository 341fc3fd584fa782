/*
 * Checks the fiscal stamp (TimbreFiscalDigital) attached to a CFDI or Retenciones document and
 * adds coded results ("4.3" to "4.10") to a list the caller supplies. There are two entry points
 * that run the same sequence: validateTFD works on a document object that is already deserialized,
 * and validateDocumentTFD works on raw XML text read with XPath. Each one finds the stamp and
 * checks its namespace and prefix. It then looks up the PAC certificate by the stamp's SAT
 * certificate number and verifies SelloSAT over the original string that an XSLT builds. Finally
 * it checks the certificate issuer and compares the document's seal with the stamp's SelloCFD.
 * Results are only appended, so repeated calls on one list add up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using DSLCommon;
using DSLCommon.CFDI;
using DSLCommon.Interface;
using TorvoTo.ConfigurationServices;
using UploadValidations.Certificate;
using UploadValidations.Entities;
using UploadValidations.Utilities;

namespace UploadValidations.Validation
{
    /// <summary>
    /// Holds no state: every member is static, and results go only into the list that is passed in.
    /// </summary>
    public class ValidateTFD
    {
        private const string NamespaceTFD = "http://www.sat.gob.mx/TimbreFiscalDigital";
        private const string PrefixTFD = "tfd";
        /// <summary>
        /// The XPaths match on local-name() only, so they find a stamp under any prefix or
        /// namespace URI. This lets the namespace check in validateDocumentTFD still run on a stamp
        /// with the wrong namespace.
        /// </summary>
        private const string XPathComprobanteTFD = "/*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']";
        private const string XPathComprobanteSello = "/*[local-name()='Comprobante']/@Sello";
        private const string XPathRetencionesTFD = "/*[local-name()='Retenciones']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']";
        private const string XPathRetencionesSello = "/*[local-name()='Retenciones']/@Sello";

        /// <summary>
        /// A null document returns without adding anything. A document that is neither a
        /// Comprobante nor a Retenciones leaves complementoAny null, so it records "4.3" as failed.
        /// </summary>
        public static void validateTFD(List<ValidationItemResult> resultadoTemp, IDocumentBase comprobante)
        {
            if (comprobante == null)
                return;

            ConfigurationClient config = new ConfigurationClient();
            XmlElement[] complementoAny = null;
            string sello = null;

            // The full type names must match exactly, so an instance of a subclass of Comprobante
            // falls through both branches.
            if (comprobante.GetType().FullName == typeof(Comprobante).FullName)
            {
                Comprobante cfdi = (Comprobante)comprobante;
                complementoAny = cfdi.Complemento != null ? cfdi.Complemento.Any : null;
                sello = cfdi.sello;
            }
            else if (comprobante.GetType().FullName == typeof(Retenciones).FullName)
            {
                Retenciones retenciones = (Retenciones)comprobante;
                complementoAny = retenciones.Complemento != null ? retenciones.Complemento.Any : null;
                sello = retenciones.Sello;
            }

            if (complementoAny == null)
            {
                addResult(resultadoTemp, "4.3", false);
                return;
            }

            // A stamp that is missing or cannot be deserialized comes back as null, and "4.3"
            // fails. A stamp that is found may first have its namespace or prefix rewritten in
            // place.
            TimbreFiscalDigital tfd = ValidateNamespaceStructTFD(resultadoTemp, complementoAny);
            if (tfd == null)
            {
                addResult(resultadoTemp, "4.3", false);
                return;
            }
            addResult(resultadoTemp, "4.3", true);

            // When the certificate is not found or the lookup throws, "4.7" to "4.9" are skipped,
            // but "4.10" is still recorded.
            CertificadoPublico certificado = getCertificatePAC(resultadoTemp, tfd);
            if (certificado != null)
            {
                string pathXslt = (string)config.GetValue("Fiscal", "AppSettings", "PathXSLT");
                string tfdXml = Serializer.SerializeObject<TimbreFiscalDigital>(tfd);
                // The stamp's version picks the XSLT and hash: 1.1 uses SHA256, anything else 1.0 and SHA1.
                string cadenaOriginal = ComprobanteXML.generaCadenaOriginal(pathXslt + (tfd.version == "1.1" ? "cadenaoriginal_TFD_1_1.xslt" : "cadenaoriginal_TFD_1_0.xslt"), tfdXml);
                X509Certificate2 certificadoX509 = new X509Certificate2(Convert.FromBase64String(certificado.LlavePublica));

                addResult(resultadoTemp, "4.7", BLCryptographicService.validaSello(tfd.selloSAT, cadenaOriginal, certificadoX509, tfd.version == "1.1" ? "SHA256" : "SHA1"));
                validateCertificateIssuer(resultadoTemp, certificado);
            }

            // The document's own seal must equal the SelloCFD copied into the stamp. If both are
            // null, they compare as equal.
            addResult(resultadoTemp, "4.10", sello == tfd.selloCFD);
        }

        /// <summary>
        /// Parses raw XML. Setting XmlResolver to null stops external resources named in the
        /// document from being fetched. Malformed XML makes LoadXml throw, and this method does not
        /// catch it.
        /// </summary>
        public static void validateDocumentTFD(List<ValidationItemResult> resultadoTemp, string comprobante, MetadataType tipoDocumento)
        {
            ConfigurationClient config = new ConfigurationClient();
            XmlDocument documento = new XmlDocument();
            documento.XmlResolver = null;
            XmlNode timbre = null;
            string sello = null;
            string noCertificadoSAT = string.Empty;
            string selloSAT = string.Empty;
            string selloCFD = string.Empty;
            // These start as empty strings, so a stamp without a given attribute yields "" rather
            // than null.
            string version = string.Empty;

            documento.LoadXml(comprobante);

            switch (tipoDocumento)
            {
                case MetadataType.CFDI:
                    timbre = documento.SelectSingleNode(XPathComprobanteTFD);
                    if (timbre != null)
                    {
                        sello = getNodeValue(documento, XPathComprobanteSello);
                        noCertificadoSAT = getAttributeValue(timbre, "NoCertificadoSAT");
                        selloSAT = getAttributeValue(timbre, "SelloSAT");
                        selloCFD = getAttributeValue(timbre, "SelloCFD");
                        version = getAttributeValue(timbre, "Version");
                    }
                    break;
                case MetadataType.Retenciones:
                    timbre = documento.SelectSingleNode(XPathRetencionesTFD);
                    if (timbre != null)
                    {
                        sello = getNodeValue(documento, XPathRetencionesSello);
                        // Retenciones stamps are read with lowercase attribute names when
                        // "version" is present, or else with capitalised names when "Version" is
                        // present. If neither is present, all four values stay "".
                        if (timbre.Attributes["version"] != null)
                        {
                            noCertificadoSAT = getAttributeValue(timbre, "noCertificadoSAT");
                            selloSAT = getAttributeValue(timbre, "selloSAT");
                            selloCFD = getAttributeValue(timbre, "selloCFD");
                            version = getAttributeValue(timbre, "version");
                        }
                        else if (timbre.Attributes["Version"] != null)
                        {
                            noCertificadoSAT = getAttributeValue(timbre, "NoCertificadoSAT");
                            selloSAT = getAttributeValue(timbre, "SelloSAT");
                            selloCFD = getAttributeValue(timbre, "SelloCFD");
                            version = getAttributeValue(timbre, "Version");
                        }
                    }
                    break;
                // For other document types, the stamp is found through the CFDI path but no
                // attributes are read. noCertificadoSAT and version therefore stay "".
                default:
                    timbre = documento.SelectSingleNode(XPathComprobanteTFD);
                    sello = getNodeValue(documento, XPathComprobanteSello);
                    break;
            }

            if (timbre == null)
            {
                addResult(resultadoTemp, "4.3", false);
                return;
            }

            // "4.5" and "4.6" are added only when the namespace or the prefix differs, so a
            // correct stamp adds neither. validatePrefixTFD resets the prefix on this node, and
            // the serialization below then sees the changed node.
            if (timbre.NamespaceURI != NamespaceTFD || timbre.Prefix != PrefixTFD)
            {
                addResult(resultadoTemp, "4.5", timbre.NamespaceURI == NamespaceTFD);
                validatePrefixTFD(resultadoTemp, timbre);
            }
            addResult(resultadoTemp, "4.3", true);

            CertificadoPublico certificado = getCertificatePACDocumet(resultadoTemp, noCertificadoSAT);
            if (certificado != null)
            {
                string pathXslt = (string)config.GetValue("Fiscal", "AppSettings", "PathXSLT");
                string timbreXml = Serializer.SerializeObject<XmlNode>(timbre);
                string cadenaOriginal = null;
                // Only "1.0" and "1.1" produce an original string; any other version leaves
                // cadenaOriginal null when it reaches validaSello. The hash choice on the next
                // lines differs from validateTFD. Here only "1.0" gets SHA1, so version "" gives
                // SHA256, whereas validateTFD would use the 1.0 XSLT with SHA1.
                switch (version)
                {
                    case "1.0":
                        cadenaOriginal = ComprobanteXML.generaCadenaOriginal(pathXslt + "cadenaoriginal_TFD_1_0.xslt", timbreXml);
                        break;
                    case "1.1":
                        cadenaOriginal = ComprobanteXML.generaCadenaOriginal(pathXslt + "cadenaoriginal_TFD_1_1.xslt", timbreXml);
                        break;
                }
                X509Certificate2 certificadoX509 = new X509Certificate2(Convert.FromBase64String(certificado.LlavePublica));
                string algoritmo = version == "1.0" ? "SHA1" : "SHA256";

                addResult(resultadoTemp, "4.7", BLCryptographicService.validaSello(selloSAT, cadenaOriginal, certificadoX509, algoritmo));
                validateCertificateIssuer(resultadoTemp, certificado);
            }

            addResult(resultadoTemp, "4.10", sello == selloCFD);
        }

        private static CertificadoPublico getCertificatePAC(List<ValidationItemResult> resultadoTemp, TimbreFiscalDigital tfdComprobante)
        {
            return getCertificatePACDocumet(resultadoTemp, tfdComprobante.noCertificadoSAT);
        }

        /// <summary>
        /// Always adds exactly one "4.4" entry, whose description includes the serial number.
        /// Returns null when the certificate is not found, or when the lookup throws; in that case
        /// the entry carries an extra message asking the user to retry later.
        /// </summary>
        private static CertificadoPublico getCertificatePACDocumet(List<ValidationItemResult> resultadoTemp, string noCertificadoSAT)
        {
            CertificadoPublico certificado = null;
            try
            {
                certificado = PublicCertificateSAT.SearchPublicCerSATBySerie(noCertificadoSAT);
                TypeValidationResult result = certificado != null ? TypeValidationResult.OK : TypeValidationResult.Error;
                resultadoTemp.Add(new ValidationItemResult
                {
                    codeValidation = "4.4",
                    descriptionValidation = string.Format("{0} ({1})", ValidationRecepConfig.getDescriptionKey("4.4"), noCertificadoSAT),
                    validationResult = result,
                    descriptionResult = result.ToString()
                });
            }
            catch (Exception)
            {
                resultadoTemp.Add(new ValidationItemResult
                {
                    codeValidation = "4.4",
                    descriptionValidation = string.Format("{0} ({1}). \n{2}", ValidationRecepConfig.getDescriptionKey("4.4"), noCertificadoSAT,
                        "No se pudo conectar al servicio de descarga para obtener el certificado del PAC. Esto es necesario para terminar con la validación del documento, intente cargarlo de nuevo más tarde."),
                    validationResult = TypeValidationResult.Error,
                    descriptionResult = TypeValidationResult.Error.ToString()
                });
            }
            return certificado;
        }

        private static TimbreFiscalDigital ValidateNamespaceStructTFD(List<ValidationItemResult> resultadoTemp, XmlElement[] complementoAny)
        {
            // The match is a case-insensitive substring test on the local name. If more than one
            // element matches, SingleOrDefault throws InvalidOperationException outside the try
            // below. If none matches, timbre is null and OuterXml throws inside the try, which
            // returns null.
            XmlElement timbre = complementoAny.ToList().SingleOrDefault(p => p.LocalName.ToLower().Contains("timbrefiscaldigital"));

            if (timbre != null && (timbre.NamespaceURI != NamespaceTFD || timbre.Prefix != PrefixTFD))
            {
                if (timbre.NamespaceURI != NamespaceTFD)
                {
                    // A wrong namespace is recorded as a "4.5" failure. The xmlns attribute is
                    // then replaced with the TFD namespace before the element is serialized for
                    // deserialization.
                    timbre.RemoveAttribute("xmlns");
                    timbre.SetAttribute("xmlns", NamespaceTFD);
                    addResult(resultadoTemp, "4.5", false);
                }
                else
                    addResult(resultadoTemp, "4.5", true);

                validatePrefixTFD(resultadoTemp, timbre);
            }

            try
            {
                // Characters are cleaned before deserializing. Any exception here returns null,
                // which the caller reports as a "4.3" failure.
                return Serializer.DeserializeObject<TimbreFiscalDigital>(Util.removeInvalidCharacters(timbre.OuterXml));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Records "4.6". On a mismatch it changes the node's prefix to "tfd" in place, which
        /// changes the caller's XML node as well.
        /// </summary>
        private static void validatePrefixTFD(List<ValidationItemResult> resultadoTemp, XmlNode timbre)
        {
            if (timbre.Prefix != PrefixTFD)
            {
                timbre.Prefix = PrefixTFD;
                addResult(resultadoTemp, "4.6", false);
            }
            else
                addResult(resultadoTemp, "4.6", true);
        }

        /// <summary>
        /// For a test certificate, "4.8" fails and "4.9" is not recorded. Otherwise "4.9" passes
        /// when the uppercased subject name contains ValidateReception.SAT_RFC.
        /// </summary>
        private static void validateCertificateIssuer(List<ValidationItemResult> resultadoTemp, CertificadoPublico certificado)
        {
            if (certificado.CertificateInf.IsTestingCertificate)
            {
                addResult(resultadoTemp, "4.8", false);
                return;
            }
            addResult(resultadoTemp, "4.8", true);
            addResult(resultadoTemp, "4.9", certificado.CertificateInf.SubjectName.ToUpper().Contains(ValidateReception.SAT_RFC));
        }

        private static string getNodeValue(XmlDocument documento, string xpath)
        {
            XmlNode node = documento.SelectSingleNode(xpath);
            // Used with the @Sello XPaths, so it returns the attribute's text, or null when the
            // attribute is absent.
            return node != null ? node.Value : null;
        }

        private static string getAttributeValue(XmlNode node, string name)
        {
            return node.Attributes[name] != null ? node.Attributes[name].Value : "";
        }

        /// <summary>
        /// The description comes from configuration for each code. If there is no entry,
        /// getDescriptionKey returns null and string.Format throws ArgumentNullException. Braces in
        /// the text are read as format items.
        /// </summary>
        private static void addResult(List<ValidationItemResult> resultadoTemp, string code, bool valid)
        {
            TypeValidationResult result = valid ? TypeValidationResult.OK : TypeValidationResult.Error;
            resultadoTemp.Add(new ValidationItemResult
            {
                codeValidation = code,
                descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey(code)),
                validationResult = result,
                descriptionResult = result.ToString()
            });
        }
    }
}

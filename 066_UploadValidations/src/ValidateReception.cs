/*
 * Validate decodes a Base64 XML upload and checks its UTF-8 encoding. ReconocerComprobante then
 * finds out whether the document is a Comprobante or a Retenciones and reads its version,
 * certificate, seal, date, serial, folio and issuer and receiver RFCs. With that info, Validate
 * runs the schema, signature and timbre checks and then matches the caller's RFC against the
 * issuer or the receiver. All checks append to one shared list of ValidationItemResult, which is
 * sorted by code into the result. compareWithRules is a separate pass over a finished result that
 * turns configured non-OK codes into warnings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UploadValidations.Validation;
using UploadValidations.Helper;
using UploadValidations.Entities;
using DSLCommon.ErrorHandling;
using System.Reflection;
using System.Xml.Linq;
using DSLCommon;
using DSLCommon.CFDI;
using TorvoTo.ConfigurationServices;
using DSLCommon.Interface;

namespace UploadValidations
{
    public class ValidateReception
    {
        #region Constants

        public static String SAT_RFC = "SAT970701NN3";

        #endregion

        #region Properties

        /// <summary>
        /// Shared by all instances and created when the type is first used; only compareWithRules
        /// reads settings through it.
        /// </summary>
        private static ConfigurationClient configService = new ConfigurationClient();

        #endregion

        #region Methods

        /// <summary>
        /// isIssued equal to 1 matches RFC against the issuer, and any other value matches it
        /// against the receiver. notValidate set to true returns only the recognized header fields
        /// with an empty item list. An empty or null RFC adds no 5.x or 6.1 item, so the RFC can
        /// never make the result fail.
        /// </summary>
        public ValidationResult Validate(String XmlComprobanteBase64, String RFC, Boolean notValidate = false, int isIssued = 0)
        {
            LoggerMessage<ValidateReception>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia la validación del documento con las reglas definidas", this);

            List<ValidationItemResult> resultadoTemp = new List<ValidationItemResult>();
            ValidationResult result = new ValidationResult();
            // Input that is not valid Base64 throws FormatException here, which this method does
            // not catch.
            byte[] XmlComprobante = Convert.FromBase64String(XmlComprobanteBase64);
            String XmlComprobanteDecode = ValidationShema.getXMLStringByBytes(XmlComprobante);
            IDocumentBase documentObject = null;

            // Runs on the raw bytes before recognition, so its item is kept even when the document
            // cannot be recognized.
            ValidFormatAndStructure.ValidateUTF8Encode(resultadoTemp, XmlComprobante);

            // 1.1 y 1.2
            ComprobanteBasicInfo cbi = ReconocerComprobante(resultadoTemp, XmlComprobanteDecode);
            // A null cbi always comes with a 1.2 Error item already in the list, so all later
            // checks are skipped and IsValid ends up false.
            if (cbi != null)
            {
                result.documentType = cbi.documentType;
                result.RFCIssuer = cbi.RFCEmisor;
                // ToShortDateString formats with the current thread culture, so the same date can
                // give different strings on different servers.
                result.DateIssue = cbi.FechaComprobante.ToShortDateString();
                result.Serial = cbi.Serie;
                result.Number = cbi.Folio;

                // This early return drops the encoding and 1.2 items gathered so far and skips the
                // sorting, the IsValid assignment and loggerStop.
                if (notValidate) {
                    resultadoTemp = new List<ValidationItemResult>();
                    result.ValidationItemResult = resultadoTemp.ToArray();
                    return result;
                }

                // 2.0, 2.1 y 3.1
                ValidationShema validSchema = ValidFormatAndStructure.ValidateFormatAndStructure(resultadoTemp,
                    XmlComprobante, cbi);

                // 4.1
                ValidSignetAndCertificate.ValidateSignetAndCertificate(resultadoTemp, XmlComprobanteDecode, cbi);

                // 7.1
                switch (cbi.documentType)
                {
                    // CFDI versions other than 3.3 and 4.0 are checked on a Comprobante object
                    // deserialized from the schema step's fixed XML. For 3.3 and 4.0 the raw
                    // decoded string is checked instead.
                    case MetadataType.CFDI:
                        if (cbi.Version != "3.3" && cbi.Version != "4.0")
                        {
                            documentObject = Serializer.DeserializeObject<Comprobante>(validSchema.getXMLFixed());
                            ValidateTFD.validateTFD(resultadoTemp, (Comprobante)documentObject);                            
                        }
                        else
                        {
                            ValidateTFD.validateDocumentTFD(resultadoTemp, XmlComprobanteDecode, cbi.documentType);
                        }
                        break;
                    // Retenciones documents always take the string-based timbre check, whatever
                    // their version.
                    case MetadataType.Retenciones:
                        ValidateTFD.validateDocumentTFD(resultadoTemp, XmlComprobanteDecode, cbi.documentType);
                        break;
                    // Any other document type gets no timbre item.
                    default:
                        break;
                }

                // 5.1 y 5.2
                // 6.1
                {
                    // Only the value 1 counts as issued; 0, 2 or any other number takes the
                    // received branch below.
                    if (isIssued == 1)
                    {
                        // Validation of that emitted documents contains the identifier of the issuer as RFC
                        if (!string.IsNullOrEmpty(RFC)) {
                            // Issued documents pass 6.1 when the document's issuer RFC equals the
                            // caller's RFC, ignoring case and surrounding spaces.
                            if (!isValidRFCReceptor(cbi.RFCEmisor, RFC.Trim())) {
                                resultadoTemp.Add(new ValidationItemResult
                                {
                                    codeValidation = "6.1",
                                    descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("6.1")),
                                    validationResult = TypeValidationResult.Error,
                                    descriptionResult = TypeValidationResult.Error.ToString()
                                });
                            } else {
                                resultadoTemp.Add(new ValidationItemResult
                                {
                                    codeValidation = "6.1",
                                    descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("6.1")),
                                    validationResult = TypeValidationResult.OK,
                                    descriptionResult = TypeValidationResult.OK.ToString()
                                });
                            }
                        }
                    }
                    else
                    {
                        // Validation of that received documents contains the identifier of the receiver as RFC
                        if (!string.IsNullOrEmpty(RFC))
                        {
                            // Received documents pass 5.1 when the receiver RFC matches the
                            // caller's RFC.
                            if (!isValidRFCReceptor(cbi.RFCReceptor, RFC.Trim()))
                            {
                                resultadoTemp.Add(new ValidationItemResult
                                {
                                    codeValidation = "5.1",
                                    descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("5.1")),
                                    validationResult = TypeValidationResult.Error,
                                    descriptionResult = TypeValidationResult.Error.ToString()
                                });

                                // When the receiver does not match but the issuer does, a second
                                // error, 5.2, tells the user the document is one they issued. Its
                                // text is fixed here rather than read from configuration.
                                if (isValidRFCReceptor(cbi.RFCEmisor, RFC.Trim())) {
                                    resultadoTemp.Add(new ValidationItemResult
                                    {
                                        codeValidation = "5.2",
                                        descriptionValidation = "El documento que se desea cargar es un documento emitido, intente cargarlo como emitido.",
                                        validationResult = TypeValidationResult.Error,
                                        descriptionResult = TypeValidationResult.Error.ToString()
                                    });
                                }
                            }
                            else
                            {
                                resultadoTemp.Add(new ValidationItemResult
                                {
                                    codeValidation = "5.1",
                                    descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("5.1")),
                                    validationResult = TypeValidationResult.OK,
                                    descriptionResult = TypeValidationResult.OK.ToString()
                                });
                            }
                        }
                    }
                }
            }

            // validations are sorted
            resultadoTemp.Sort((x, y) => new Version(x.codeValidation).CompareTo(new Version(y.codeValidation)));

            // The list was just sorted by codeValidation parsed as System.Version, so "1.2" sorts
            // before "2.0" and "10.1" after "9.1". Because of this parse, every code in the list
            // must have at least two numeric parts, such as "6.1"; a code like "6" would make the
            // Version constructor throw.
            result.ValidationItemResult = resultadoTemp.ToArray();

            // Results
            var validationError = resultadoTemp.Where(p => p.validationResult == TypeValidationResult.Error ||
                p.validationResult == TypeValidationResult.Warning);
            // Warnings count as failures just like errors. For example, items OK, OK and Warning
            // give IsValid false.
            if (validationError.Count() > 0)
                result.IsValid = false;
            else
                result.IsValid = true;

            LoggerMessage<ValidateReception>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina la validación del documento con las reglas definidas", this);

            return result;
        }

        /// <summary>
        /// Reads the "AppSettingsDescriptionManager" settings of the "Fiscal" section, keyed by
        /// validation code. Every non-OK item whose code maps to an entry with valueField exactly
        /// "false" is rewritten as a Warning in place. For example, with "4.1" set to "false", a
        /// 4.1 Error becomes a Warning, while "False" with a capital letter would not match.
        /// IsValid is not recomputed, and Validate's rule treats warnings as invalid anyway.
        /// </summary>
        public ValidationResult compareWithRules(ValidationResult data)
        {
            Dictionary<String, entry> results = configService.GetValues("Fiscal", "AppSettingsDescriptionManager");
            Dictionary<String, entry> diccCast = new Dictionary<string, entry>();

            // the configured results are copied into a dictionary
            results.ToList().ForEach(w => diccCast.Add(w.Key, w.Value));

            // data.ValidationItemResult must be non-null, because the loop enumerates it directly.
            foreach (ValidationItemResult item in data.ValidationItemResult)
            {
                // OK items are never touched, and items that are already warnings are simply
                // written again with the same values.
                if (diccCast.ContainsKey(item.codeValidation) && item.validationResult != TypeValidationResult.OK && diccCast[item.codeValidation].valueField == "false")
                {
                    item.validationResult = TypeValidationResult.Warning;
                    item.descriptionResult = TypeValidationResult.Warning.ToString();
                }
            }

            return data;
        }

        /// <summary>
        /// Both arguments are trimmed and lower-cased before comparing, so " abc010101xy1 " matches
        /// "ABC010101XY1". Trim is called on each argument, so neither may be null.
        /// </summary>
        private Boolean isValidRFCReceptor(String rfc1, String rfc2)
        {
            return rfc1.Trim().ToLower().CompareTo(rfc2.Trim().ToLower()) == 0;
        }

        /// <summary>
        /// Saves the parsed XML unformatted to a temp file, because the DocumentHelper lookups take
        /// a file path. It looks for a Comprobante first and a Retenciones second, and fills a
        /// ComprobanteBasicInfo from the attributes of the one found. It adds a 1.2 OK item on
        /// success. When neither element exists or any step throws, it adds a 1.2 Error and returns
        /// null.
        /// </summary>
        private ComprobanteBasicInfo ReconocerComprobante(List<ValidationItemResult> resultadoTemp, String xmlStringCFDI)
        {
            ComprobanteBasicInfo informacionComprobante = null;

            string comprobanteRetenciones = string.Empty;

            #region Clave 1.1 Obtención de informacion básica del comprobante

            try
            {
                // A random name in the system temp folder keeps concurrent validations from
                // writing to the same file.
                string tmpFilePath = Path.GetRandomFileName() + ".xml";

                string fullFilePath = Path.Combine(Path.GetTempPath(), tmpFilePath);

                // Malformed XML throws here, and the catch below turns the exception into a 1.2
                // Error.
                XElement xDocComprobante = XElement.Parse(xmlStringCFDI);

                xDocComprobante.Save(fullFilePath, System.Xml.Linq.SaveOptions.DisableFormatting);

                //Obtenemos el tipo de comprobante
                comprobanteRetenciones = (DocumentHelper.Instance.existNodeXML(fullFilePath, "Comprobante")) ? "Comprobante" : string.Empty;

                // Retenciones is only looked for when Comprobante was not found, so a document
                // where both are found is read as a Comprobante.
                if (comprobanteRetenciones.Equals(string.Empty))
                    comprobanteRetenciones = (DocumentHelper.Instance.existNodeXML(fullFilePath, "Retenciones")) ? "Retenciones" : string.Empty;

                if (comprobanteRetenciones != null && !comprobanteRetenciones.Equals(string.Empty))
                {
                    informacionComprobante = new ComprobanteBasicInfo();

                    switch (comprobanteRetenciones)
                    {
                        case "Comprobante":
                            informacionComprobante.Version = DocumentHelper.Instance.getAttribute(fullFilePath, "Comprobante", "Version");
                            // Versions starting with 2, 3 or 4 all give CFDI. Any other prefix
                            // leaves documentType at its default, so Validate runs no timbre check
                            // for it.
                            if (informacionComprobante.Version.StartsWith("3") ||
                                informacionComprobante.Version.StartsWith("4"))
                            {
                                informacionComprobante.documentType = MetadataType.CFDI;
                            }
                            else if (informacionComprobante.Version.StartsWith("2"))
                            {
                                informacionComprobante.documentType = MetadataType.CFDI;
                            }

            #endregion

                            #region Clave 1.2 Obtenemos la información básica

                            informacionComprobante.Certificado = DocumentHelper.Instance.getAttribute(fullFilePath, "Comprobante", "Certificado");
                            informacionComprobante.NoCertificado = DocumentHelper.Instance.getAttribute(fullFilePath, "Comprobante", "NoCertificado");

                            informacionComprobante.Sello = DocumentHelper.Instance.getAttribute(fullFilePath, "Comprobante", "Sello");
                            // DateTime.Parse uses the current culture. A missing or unparseable
                            // Fecha throws, and the catch records that as a 1.2 Error.
                            informacionComprobante.FechaComprobante = DateTime.Parse(DocumentHelper.Instance.getAttribute(fullFilePath, "Comprobante", "Fecha"));
                            informacionComprobante.Serie = DocumentHelper.Instance.getAttribute(fullFilePath, "Comprobante", "Serie");
                            informacionComprobante.Folio = DocumentHelper.Instance.getAttribute(fullFilePath, "Comprobante", "Folio");

                            if (informacionComprobante.documentType == MetadataType.CFDI)
                            {
                                // These approval attributes are looked up with lower-case names,
                                // unlike the other Comprobante attributes.
                                informacionComprobante.NoAprobacion = DocumentHelper.Instance.getAttribute(fullFilePath, "Comprobante", "noAprobacion");
                                informacionComprobante.AnoAprobacion = DocumentHelper.Instance.getAttribute(fullFilePath, "Comprobante", "anoAprobacion");
                            }

                            // The issuer RFC comes from the Emisor element and is trimmed only
                            // when the lookup returned a value.
                            informacionComprobante.RFCEmisor = DocumentHelper.Instance.getAttribute(fullFilePath, "Emisor", "Rfc");
                            if (informacionComprobante.RFCEmisor != null)
                                informacionComprobante.RFCEmisor = informacionComprobante.RFCEmisor.Trim();

                            informacionComprobante.RFCReceptor = DocumentHelper.Instance.getAttribute(fullFilePath, "Receptor", "Rfc");
                            if (informacionComprobante.RFCReceptor != null)
                                informacionComprobante.RFCReceptor = informacionComprobante.RFCReceptor.Trim();

                            // Only sets a flag here; any action on it is left to whoever reads
                            // ComprobanteBasicInfo.
                            if (DocumentHelper.Instance.existNodeXML(fullFilePath, "CFDIRegistroFiscal"))
                            {
                                informacionComprobante.ComplementoRegistroFiscal = true;
                            }
                            
                            // The OK item is added only after every attribute read above has
                            // finished without throwing.
                            resultadoTemp.Add(new ValidationItemResult
                            {
                                codeValidation = "1.2",
                                descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("1.2")),
                                validationResult = TypeValidationResult.OK,
                                descriptionResult = TypeValidationResult.OK.ToString()
                            });
                            break;
                        case "Retenciones":
                            informacionComprobante = new ComprobanteBasicInfo();
                            informacionComprobante.documentType = MetadataType.Retenciones;
                            informacionComprobante.Version = DocumentHelper.Instance.getAttribute(fullFilePath, "Retenciones", "Version");

                            // Retenciones version 1.0 uses the attribute names Cert, NumCert,
                            // RFCEmisor and RFCRecep. Any other version uses Certificado,
                            // NoCertificado, RfcE and RfcR.
                            string numeroCertificado = informacionComprobante.Version == "1.0" ? "Cert" : "Certificado";
                            string numeroNoCertificado = informacionComprobante.Version == "1.0" ? "NumCert" : "NoCertificado";
                            string rfcEmisor = informacionComprobante.Version == "1.0" ? "RFCEmisor" : "RfcE";
                            string rfcReceptor = informacionComprobante.Version == "1.0" ? "RFCRecep" : "RfcR";
                            informacionComprobante.Certificado = DocumentHelper.Instance.getAttribute(fullFilePath, "Retenciones", numeroCertificado);
                            informacionComprobante.NoCertificado = DocumentHelper.Instance.getAttribute(fullFilePath, "Retenciones", numeroNoCertificado);
                            informacionComprobante.Sello = DocumentHelper.Instance.getAttribute(fullFilePath, "Retenciones", "Sello");

                            informacionComprobante.FechaComprobante = DateTime.Parse(DocumentHelper.Instance.getAttribute(fullFilePath, "Retenciones", "FechaExp"));
                            // Retenciones has no Serie read here, so result.Serial keeps whatever
                            // default ComprobanteBasicInfo gives it.
                            informacionComprobante.Folio = DocumentHelper.Instance.getAttribute(fullFilePath, "Retenciones", "FolioInt");

                            informacionComprobante.RFCEmisor = DocumentHelper.Instance.getAttribute(fullFilePath, "Emisor", rfcEmisor);
                            if (informacionComprobante.RFCEmisor != null)
                                informacionComprobante.RFCEmisor = informacionComprobante.RFCEmisor.Trim();

                            // The receiver RFC is read only from a Nacional element.
                            informacionComprobante.RFCReceptor = DocumentHelper.Instance.getAttribute(fullFilePath, "Nacional", rfcReceptor);
                            if (informacionComprobante.RFCReceptor != null)
                                informacionComprobante.RFCReceptor = informacionComprobante.RFCReceptor.Trim();

                            resultadoTemp.Add(new ValidationItemResult
                            {
                                codeValidation = "1.2",
                                descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("1.2")),
                                validationResult = TypeValidationResult.OK,
                                descriptionResult = TypeValidationResult.OK.ToString()
                            });
                            break;
                        default:
                            break;
                    }
                    #endregion
                }
                else
                {
                    // Reached when neither root element was found. The failure is logged and
                    // recorded with the configured 1.2 description, and null is returned.
                    string descripcionResultadoValidacion = string.Format(ValidationRecepConfig.getDescriptionKey("1.2"));
                    LoggerMessage<ValidateReception>.loggerError(MethodBase.GetCurrentMethod().Name, descripcionResultadoValidacion, this);
                    resultadoTemp.Add(new ValidationItemResult
                    {
                        codeValidation = "1.2",
                        descriptionValidation = descripcionResultadoValidacion,
                        validationResult = TypeValidationResult.Error,
                        descriptionResult = TypeValidationResult.Error.ToString()
                    });
                }
            }
            catch (Exception e)
            {
                informacionComprobante = null;
                // The exception message is added after the configured text, as "<description>
                // Excepción (<message>)", so the user sees the cause.
                string descripcionResultadoValidacion = string.Format("{0} Excepción ({1})", ValidationRecepConfig.getDescriptionKey("1.2"), e.Message);
                LoggerMessage<ValidateReception>.loggerCritical(MethodBase.GetCurrentMethod().Name, descripcionResultadoValidacion, this);
                resultadoTemp.Add(new ValidationItemResult
                {
                    codeValidation = "1.2",
                    descriptionValidation = descripcionResultadoValidacion,
                    validationResult = TypeValidationResult.Error,
                    descriptionResult = TypeValidationResult.Error.ToString()
                });
            }

            return informacionComprobante;
        }

        #endregion
    }
}

/*
 * Runs the certificate and seal checks on a parsed comprobante and appends one
 * ValidationItemResult per check code to the caller's shared list. ValidateSignetAndCertificate
 * picks the hash algorithm from the version and date and parses the base64 embedded certificate.
 * It then calls ValidateSignet, which verifies the seal against the XSLT-built original string.
 * When the embedded certificate is missing, unparsable or has another serial, ValidateSignet can
 * swap in a certificate looked up by serial, passing it back through ref parameters. Back in the
 * caller, the SAT service is queried only if no stored certificate was found. The stored or
 * downloaded certificate drives the type and test checks, while the X509 certificate last used for
 * the seal drives the RFC check.
 */
namespace UploadValidations.Validation
{
    using DSLCommon;
    using TorvoTo.ConfigurationServices;
    using TorvoTo.DigitalStorageServices;
    using CertificadoPublico = DSLCommon.CertificadoPublico;
    using CertificateSATType = DSLCommon.CertificateSATType;
    using ValidatePublicCerResponse = TorvoTo.DigitalStorageServices.ValidatePublicCerResponse;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UploadValidations.Certificate;
    using UploadValidations.Entities;
    using UploadValidations.Utilities;

    public class ValidSignetAndCertificate
    {
        public static void ValidateSignetAndCertificate(List<ValidationItemResult> resultadoTemp, string xmlStringCFDI, ComprobanteBasicInfo comprobante)
        {
            System.Security.Cryptography.X509Certificates.X509Certificate2 certificado = null;
            CertificadoPublico cerCFDDescargado = null;
            // Cleared on every path where the embedded certificate is missing, unparsable or has a
            // different serial; this flag alone decides whether ValidateSignet tries the stored
            // certificate.
            bool embeddedCertificateValid = true;
            // SHA1 is the default and stays for any version not matched below; for example "3.2"
            // keeps SHA1, a "2.2" comprobante dated in 2009 gets MD5, and "4.0" gets SHA256.
            string hashAlgorithmName = "SHA1";

            if (comprobante.Version.StartsWith("2"))
            {
                // Any 2.x comprobante dated before 2010-01-01 uses MD5 whatever its minor version;
                // from that date on it keeps SHA1.
                if (comprobante.FechaComprobante < DateTime.Parse("2010-01-01T00:00:00.0000000Z"))
                {
                    hashAlgorithmName = "MD5";
                }
                else if (comprobante.Version == "2.0")
                    hashAlgorithmName = "SHA1";
            }
            else if (comprobante.Version == "3.3" || comprobante.Version == "4.0")
                hashAlgorithmName = "SHA256";

            
            // A null or empty Certificado skips parsing and leaves certificado null, so
            // ValidateSignet can only rely on the stored certificate.
            if (!string.IsNullOrEmpty(comprobante.Certificado))
            {
                // An exception from the base64 decode, the X509 constructor or the serial read
                // lands in the catch below and is recorded as a 2.2 error, with no 2.1 result
                // added.
                try
                {
                    byte[] buffer = Convert.FromBase64String(comprobante.Certificado);

                    certificado = new System.Security.Cryptography.X509Certificates.X509Certificate2(buffer);

                    string numeroSerieCertificado = Util.getCertNumber(certificado);

                    // A serial mismatch keeps the parsed certificate: certificado is still used
                    // for the seal and RFC checks, but clearing the flag lets ValidateSignet try
                    // the stored certificate if the seal fails.
                    if (numeroSerieCertificado != comprobante.NoCertificado)
                    {
                        resultadoTemp.Add(new ValidationItemResult
                        {
                            codeValidation = "2.1",
                            descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.1")),
                            validationResult = TypeValidationResult.Error,
                            descriptionResult = TypeValidationResult.Error.ToString()
                        });

                        embeddedCertificateValid = false;
                    }
                    else
                    {
                        resultadoTemp.Add(new ValidationItemResult
                        {
                            codeValidation = "2.1",
                            descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.1")),
                            validationResult = TypeValidationResult.OK,
                            descriptionResult = TypeValidationResult.OK.ToString()
                        });
                    }

                    // 2.2 is reported OK as soon as the certificate has parsed, independent of the
                    // 2.1 outcome.
                    resultadoTemp.Add(new ValidationItemResult
                    {
                        codeValidation = "2.2",
                        descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.2")),
                        validationResult = TypeValidationResult.OK,
                        descriptionResult = TypeValidationResult.OK.ToString()
                    });
                }
                catch
                {
                    embeddedCertificateValid = false;

                    resultadoTemp.Add(new ValidationItemResult
                    {
                        codeValidation = "2.2",
                        descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.2")),
                        validationResult = TypeValidationResult.Error,
                        descriptionResult = TypeValidationResult.Error.ToString()
                    });
                }
            }
            else
            {
                embeddedCertificateValid = false;
                // Without an embedded certificate, 2.2 and 2.1 errors are recorded only for
                // versions starting with "3"; other versions get neither code here.
                if (comprobante.Version.StartsWith("3"))
                {
                    resultadoTemp.Add(new ValidationItemResult
                    {
                        codeValidation = "2.2",
                        descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.2")),
                        validationResult = TypeValidationResult.Error,
                        descriptionResult = TypeValidationResult.Error.ToString()
                    });

                    resultadoTemp.Add(new ValidationItemResult
                    {
                        codeValidation = "2.1",
                        descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.1")),
                        validationResult = TypeValidationResult.Error,
                        descriptionResult = TypeValidationResult.Error.ToString()
                    });
                }
            }

            cerCFDDescargado = null;
            // ValidateSignet may replace certificado with the stored certificate and sets
            // cerCFDDescargado from the lookup by serial, so the steps below see the outcome of
            // that lookup.
            ValidateSignet(resultadoTemp, xmlStringCFDI, comprobante, ref certificado, ref cerCFDDescargado, embeddedCertificateValid, hashAlgorithmName);
            // The search covers the whole shared list, so a 2.2 OK or Warning added before this
            // method was called also counts.
            var resTipoCertificado = resultadoTemp.Where(x => x.codeValidation == "2.2" && (x.validationResult == TypeValidationResult.OK || x.validationResult == TypeValidationResult.Warning)).FirstOrDefault();

            // Within this method this means a Certificado string that failed to parse or is empty,
            // and no stored certificate found by serial; a parsed embedded certificate always has
            // a 2.2 OK and skips the service.
            if (cerCFDDescargado == null && comprobante.Certificado != null && resTipoCertificado == null)
            {
                try
                {
                    ValidatePublicCerResponse response = PublicCertificateSAT.validateCertificate(comprobante.Certificado);

                    // 2.3 is recorded OK as soon as the call returns without throwing, even when
                    // the response carries no certificate and cerCFDDescargado stays null.
                    resultadoTemp.Add(new ValidationItemResult
                    {
                        codeValidation = "2.3",
                        descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.3")),
                        validationResult = TypeValidationResult.OK,
                        descriptionResult = TypeValidationResult.OK.ToString()
                    });

                    if ((response != null) && (response.CertificadoPublico != null))
                    {
                        cerCFDDescargado = PublicCertificateSAT.ParserPublicCertificate(response.CertificadoPublico);
                    }
                }
                catch (Exception exception)
                {
                    // Only exceptions whose message starts with "160408" become a 2.3 error; any
                    // other exception propagates to the caller, leaving the results added so far
                    // in the list.
                    if (exception.Message.StartsWith("160408"))
                    {
                        resultadoTemp.Add(new ValidationItemResult
                        {
                            codeValidation = "2.3",
                            descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.3")),
                            validationResult = TypeValidationResult.Error,
                            descriptionResult = TypeValidationResult.Error.ToString()
                        });
                    }
                    else
                    {
                        throw exception;
                    }
                }
            }

            // The type (2.4) and test-certificate (2.9) checks run only on a certificate obtained
            // from the store or the SAT service; with just the embedded certificate neither code
            // is recorded.
            if (cerCFDDescargado != null)
            {
                //Certificado Sello Digital
                if (cerCFDDescargado.CertificateSATType != CertificateSATType.SelloCFD && cerCFDDescargado.CertificateSATType != CertificateSATType.ManejadorDeSolicitud)
                {
                    resultadoTemp.Add(new ValidationItemResult
                    {
                        codeValidation = "2.4",
                        descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.4")),
                        validationResult = TypeValidationResult.Error,
                        descriptionResult = TypeValidationResult.Error.ToString()
                    });
                }
                else
                {
                    resultadoTemp.Add(new ValidationItemResult
                    {
                        codeValidation = "2.4",
                        descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.4")),
                        validationResult = TypeValidationResult.OK,
                        descriptionResult = TypeValidationResult.OK.ToString()
                    });
                }

                if (cerCFDDescargado.CertificateInf.IsTestingCertificate)
                {
                    resultadoTemp.Add(new ValidationItemResult { codeValidation = "2.9", descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.9")), validationResult = TypeValidationResult.Error, descriptionResult = TypeValidationResult.Error.ToString() });
                }
                else
                {
                    resultadoTemp.Add(new ValidationItemResult { codeValidation = "2.9", descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.9")), validationResult = TypeValidationResult.OK, descriptionResult = TypeValidationResult.OK.ToString() });
                }
            }

            // certificado is the embedded certificate or, after a fallback in ValidateSignet, the
            // stored one; when neither exists, 3.1 is not recorded.
            if (certificado != null)
            {
                string descripcionRFCSATComplRegistroFiscal = comprobante.ComplementoRegistroFiscal ? $". Este comprobante fue emitido desde el Sistema de Registro Fiscal del SAT, por tanto el RFC usado para esta verificación fue el del SAT ({ValidateReception.SAT_RFC}) y no el del emisor" : "";
                // For comprobantes from the SAT Sistema de Registro Fiscal the certificate must
                // carry the SAT RFC instead of the issuer's, and the explanatory suffix is
                // appended to both the OK and the error description.
                bool rfcEmisorOK = rfcEmisorValido(comprobante.ComplementoRegistroFiscal ? ValidateReception.SAT_RFC : comprobante.RFCEmisor, certificado);
                if (!rfcEmisorOK)
                {
                    resultadoTemp.Add(new ValidationItemResult { codeValidation = "3.1", descriptionValidation = $"{ValidationRecepConfig.getDescriptionKey("3.1").Trim()}{descripcionRFCSATComplRegistroFiscal}", validationResult = TypeValidationResult.Error, descriptionResult = TypeValidationResult.Error.ToString() });
                }
                else
                {
                    resultadoTemp.Add(new ValidationItemResult { codeValidation = "3.1", descriptionValidation = $"{ValidationRecepConfig.getDescriptionKey("3.1").Trim()}{descripcionRFCSATComplRegistroFiscal}", validationResult = TypeValidationResult.OK, descriptionResult = TypeValidationResult.OK.ToString() });
                }
            }
        }

        /// <summary>
        /// Reads the RFC from the certificate subject by splitting on commas, then on '=', and
        /// taking the attribute named OID.2.5.4.45; its value is trimmed, stripped of quotes and
        /// cut at the first '/'. For a value "ABC010101XY1 / DEF020202ZZ2" the compared RFC is
        /// "ABC010101XY1", matched case-insensitively against the trimmed argument. A subject
        /// without that attribute yields false.
        /// </summary>
        public static bool rfcEmisorValido(string RFCEmisor, System.Security.Cryptography.X509Certificates.X509Certificate2 X509)
        {
            string rfcEmisorCertif = "";
            string[] stringSeparators = Convert.ToString(X509.Subject).Trim().Split(new char[]
            {
                ','
            });
            for (int num = 0; num < stringSeparators.Length; num++)
            {
                string[] ArrCampoValor = stringSeparators[num].Split(new char[]
                {
                        '='
                });

                if (ArrCampoValor[0].Trim().Equals("OID.2.5.4.45"))
                {
                    rfcEmisorCertif = ArrCampoValor[1].Trim().Trim('"').Split(new char[]
                    {
                                '/'
                    })[0].Trim();

                    // Returns on the first matching attribute, so a later duplicate OID.2.5.4.45
                    // entry is never examined.
                    return string.Equals(rfcEmisorCertif, RFCEmisor.Trim(), StringComparison.OrdinalIgnoreCase);
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the seal against the original string built by the configured XSLT, hashed with
        /// hashAlgorithmName. Returns true when either the embedded certificate or the stored
        /// fallback verifies the seal.
        /// </summary>
        private static bool ValidateSignet(List<ValidationItemResult> resultadoTemp, string xmlStringCFDI, ComprobanteBasicInfo comprobante, ref System.Security.Cryptography.X509Certificates.X509Certificate2 certificado, ref CertificadoPublico cerCFDDescargado, bool embeddedCertificateValid, string hashAlgorithmName)
        {
            // The XSLT path is read from the configuration service with the keys "Fiscal",
            // "AppSettings" and "PathXSLT" on every call.
            ConfigurationClient service = new ConfigurationClient();

            bool sealValid = false;

            string caminhoXSLT = (string)service.GetValue("Fiscal", "AppSettings", "PathXSLT");

            // The same original string, built per version and document type, is reused for both
            // the embedded and the stored certificate check.
            string cadenaOriginal = ComprobanteXML.GetCadenaOriginal(caminhoXSLT, xmlStringCFDI, comprobante.Version, comprobante.documentType);

            // With no certificado the short-circuit skips validaSello, so a missing certificate is
            // treated as a failed seal and goes to the fallback branch.
            if (((certificado == null) || (!BLCryptographicService.validaSello(comprobante.Sello, cadenaOriginal, certificado, hashAlgorithmName))))
            {
                // 2.8 is recorded as an error only when a certificate was actually tried; with no
                // certificate, 2.8 does not appear at all.
                if (certificado != null)
                {
                    resultadoTemp.Add(new ValidationItemResult
                    {
                        codeValidation = "2.8",
                        descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.8")),
                        validationResult = TypeValidationResult.Error,
                        descriptionResult = TypeValidationResult.Error.ToString()
                    });
                }

                // A matching embedded certificate whose seal fails gets no second attempt with the
                // stored one.
                if (!embeddedCertificateValid)
                {
                    try { 
                        // Any lookup exception is swallowed, so a failing store behaves like a
                        // certificate that was not found.
                        cerCFDDescargado = PublicCertificateSAT.SearchPublicCerSATBySerie(comprobante.NoCertificado);
                    }
                    catch
                    {
                    }

                    if (cerCFDDescargado != null)
                    {
                        // LlavePublica is decoded as a whole X509 certificate, and assigning it
                        // through ref makes the caller's RFC check use it in place of the embedded
                        // one.
                        byte[] buffer = Convert.FromBase64String(cerCFDDescargado.LlavePublica);

                        certificado = new System.Security.Cryptography.X509Certificates.X509Certificate2(buffer);

                        if (!BLCryptographicService.validaSello(comprobante.Sello, cadenaOriginal, certificado, hashAlgorithmName))
                        {
                            // The failure text adds the serial number in parentheses after the
                            // configured description.
                            resultadoTemp.Add(new ValidationItemResult
                            {
                                codeValidation = "2.7",
                                descriptionValidation = string.Format("{0} ({1})", ValidationRecepConfig.getDescriptionKey("2.7"), comprobante.NoCertificado),
                                validationResult = TypeValidationResult.Error,
                                descriptionResult = TypeValidationResult.Error.ToString()
                            });
                        }
                        else
                        {
                            resultadoTemp.Add(new ValidationItemResult
                            {
                                codeValidation = "2.7",
                                descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.7")),
                                validationResult = TypeValidationResult.OK,
                                descriptionResult = TypeValidationResult.OK.ToString()
                            });

                            sealValid = true;
                        }
                    }
                    else
                    {
                        // When nothing is found under the serial, the error text names that serial
                        // and suggests loading it into the store.
                        resultadoTemp.Add(new ValidationItemResult
                        {
                            codeValidation = "2.7",
                            descriptionValidation = string.Format("{0} (Se recomienda cargar el certificado {1} en el almacén)", ValidationRecepConfig.getDescriptionKey("2.7"), comprobante.NoCertificado),
                            validationResult = TypeValidationResult.Error,
                            descriptionResult = TypeValidationResult.Error.ToString()
                        });
                    }
                }
            }
            else
            {
                resultadoTemp.Add(new ValidationItemResult
                {
                    codeValidation = "2.8",
                    descriptionValidation = string.Format(ValidationRecepConfig.getDescriptionKey("2.8")),
                    validationResult = TypeValidationResult.OK,
                    descriptionResult = TypeValidationResult.OK.ToString()
                });

                // Reached only when the embedded certificate verified the seal, in which case no
                // store lookup runs and the ref cerCFDDescargado is left unchanged.
                sealValid = true;
            }
            return sealValid;
        }
    }

}

/*
 * Runs format checks on an uploaded fiscal XML document and appends their outcomes to a list the
 * caller supplies. ValidateFormatAndStructure builds a ValidationShema, which parses and
 * schema-validates the bytes as soon as it is constructed. It turns that object's messages into
 * code 1.3 results, then adds a code 1.4 result that compares the declared version with the
 * document date. ValidateUTF8Encode records code 1.1 from three inputs: DetectBOMBytes, which
 * reads the leading byte order mark, the encoding a StreamReader reports, and
 * isUTF8ValidCharacters, which scans the decoded text. The only shared state is the static
 * configuration client used to read description settings.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using UploadValidations.Entities;
using UtilsExtensions;
using UploadValidations.Helper;
using TorvoTo.ConfigurationServices;
using DSLCommon;
using System.Collections.Generic;

namespace UploadValidations.Validation
{
    public class ValidFormatAndStructure
    {
        /// <summary>
        /// Created once when the type loads and shared by every call; it is only used to fetch the
        /// description settings group.
        /// </summary>
        private static TorvoTo.ConfigurationServices.ConfigurationClient configService = new ConfigurationClient();

        public static ValidationShema ValidateFormatAndStructure(List<ValidationItemResult> resultadoTemp, Byte[] byteComprobant, ComprobanteBasicInfo comprobanteBasicInfo)
        {
            // The "7.1" entry of this group decides whether schema errors are waived for documents
            // that carry ComplementoRegistroFiscal.
            Dictionary<string, entry> diccDescription = configService.GetValues("Fiscal", "AppSettingsDescriptionManager");
            Dictionary<string, entry> diccCast = new Dictionary<string, entry>();
            // Copies the entries into a new dictionary; the source keys are unique, so Add cannot
            // hit a duplicate.
            diccDescription.ToList().ForEach(w => diccCast.Add(w.Key, w.Value));

            // The constructor parses and validates at once; an XML parse failure inside it
            // propagates to the caller before any result is added.
            ValidationShema validationShema = new ValidationShema(byteComprobant, comprobanteBasicInfo.Version, comprobanteBasicInfo.documentType.ToString());

            if (validationShema.isErrorWarning)
            {
                // Short-circuit order matters: the "7.1" indexer runs only when the flag is set,
                // and it throws KeyNotFoundException if the key is absent. When the setting is
                // exactly "false", a single OK item replaces every schema error.
                if (comprobanteBasicInfo.ComplementoRegistroFiscal && diccCast["7.1"].valueField == "false")
                {
                    resultadoTemp.Add(new ValidationItemResult()
                    {
                        codeValidation = "1.3",
                        descriptionValidation = string.Format("{0}", ValidationRecepConfig.getDescriptionKey("1.3") + ". Este comprobante fue emitido desde el portal del SAT, por lo que esta validación fue omitida."),
                        validationResult = TypeValidationResult.OK,
                        descriptionResult = TypeValidationResult.OK.ToString()
                    });
                }
                else
                {
                    // One 1.3 error per message, so a document with three schema messages yields
                    // three items that share code 1.3.
                    foreach (ValidationMessageResult vmres in validationShema.messageResult)
                    {
                        resultadoTemp.Add(new ValidationItemResult()
                        {
                            codeValidation = "1.3",
                            descriptionValidation = string.Format("{0} ({1})", ValidationRecepConfig.getDescriptionKey("1.3"), vmres.message),
                            validationResult = TypeValidationResult.Error,
                            descriptionResult = TypeValidationResult.Error.ToString()
                        });
                    }
                }
            }
            else
            {
                // No schema problem yields a single 1.3 OK item.
                resultadoTemp.Add(new ValidationItemResult()
                {
                    codeValidation = "1.3",
                    descriptionValidation = string.Format("{0}", ValidationRecepConfig.getDescriptionKey("1.3")),
                    validationResult = TypeValidationResult.OK,
                    descriptionResult = TypeValidationResult.OK.ToString()
                });
            }

            // The version family is chosen by whether Version starts with "3": a "3.2" document
            // gets "3.0" in msg and a "2.2" document gets "2.0".
            string msg = "Los comprobantes emitidos en el 2011 deben corresponder a una versión " + (comprobanteBasicInfo.Version.StartsWith("3") ? "3.0" : "2.0") + ".";
            string msgNew = "Los comprobantes emitidos despues del 30 de Junio del 2012 deben corresponder a una versión " + (comprobanteBasicInfo.Version.StartsWith("3") ? "3.2" : "2.2") + ".";

            // Two fixed UTC cutoffs, parsed from literals on each call; dtOld is earlier than
            // dtNew.
            DateTime dtNew = DateTime.Parse("2012-07-01T00:00:00.0000000Z").ToUniversalTime();
            DateTime dtOld = DateTime.Parse("2012-01-01T00:00:00.0000000Z").ToUniversalTime();

            // Example: Version "3.0", dated at or after dtNew, with a type other than NA, gets a
            // 1.4 error whose msgNew names "3.2". Documents of type NA never reach either error
            // branch.
            if ((comprobanteBasicInfo.Version == "3.0" || comprobanteBasicInfo.Version == "2.0") && comprobanteBasicInfo.FechaComprobante.ToUniversalTime() >= dtNew && comprobanteBasicInfo.documentType != MetadataType.NA)
            {
                resultadoTemp.Add(new ValidationItemResult()
                {
                    codeValidation = "1.4",
                    descriptionValidation = string.Format("{0}", msgNew),
                    validationResult = TypeValidationResult.Error,
                    descriptionResult = TypeValidationResult.Error.ToString()
                });
            }
            else if ((comprobanteBasicInfo.Version == "3.2" || comprobanteBasicInfo.Version == "2.2") && comprobanteBasicInfo.FechaComprobante < dtOld && comprobanteBasicInfo.documentType != MetadataType.NA)
            {
                // Reached for Version "3.2" or "2.2" dated before dtOld; msg names the matching
                // older version.
                resultadoTemp.Add(new ValidationItemResult()
                {
                    codeValidation = "1.4",
                    descriptionValidation = string.Format("{0}", msg),
                    validationResult = TypeValidationResult.Error,
                    descriptionResult = TypeValidationResult.Error.ToString()
                });
            }
            else
            {
                // Every other case is OK, including versions 3.3 and 4.0, which neither error
                // branch tests.
                resultadoTemp.Add(new ValidationItemResult()
                {
                    codeValidation = "1.4",
                    descriptionValidation = string.Format("La versión del comprobante es correcta a su fecha de generación"),
                    validationResult = TypeValidationResult.OK,
                    descriptionResult = TypeValidationResult.OK.ToString()
                });
            }

            // Returned so the caller can also read messageResult and isErrorWarning directly.
            return validationShema;
        }

        /// <summary>
        /// Each call that completes adds exactly one 1.1 item, OK or Error.
        /// </summary>
        public static void ValidateUTF8Encode(List<ValidationItemResult> resultadoTemp, Byte[] byteComprobant)
        {
            // Returns null for fewer than two bytes and ASCII when four or more bytes match no
            // known mark.
            Encoding realEncoding = DetectBOMBytes(byteComprobant);
            using (MemoryStream stream = new MemoryStream(byteComprobant))
            {
                stream.Seek(0, System.IO.SeekOrigin.Begin);

                // Built without an explicit encoding, the reader starts as UTF-8 and switches if
                // it finds a byte order mark. CurrentEncoding is read after ReadToEnd, so it
                // reflects that detection.
                using (StreamReader reader = new StreamReader(stream))
                {
                    string finalSource = reader.ReadToEnd();
                    Encoding currentEncoding = reader.CurrentEncoding;

                    // A UTF-8 mark is accepted at once; every other outcome is judged from what
                    // the reader decoded.
                    if (realEncoding != Encoding.UTF8)
                    {
                        // No mark was taken as another encoding, so the text is scanned; the UTF-8
                        // decoder turns invalid byte sequences into U+FFFD, which the scan
                        // reports.
                        if (currentEncoding == System.Text.Encoding.UTF8)
                        {
                            long posInvalid = -1;
                            bool isUTF8 = isUTF8ValidCharacters(finalSource, out posInvalid);
                            if (!isUTF8)
                            {
                                resultadoTemp.Add(new ValidationItemResult()
                                {
                                    codeValidation = "1.1",
                                    descriptionValidation = string.Format("{0}. {1} secuencia invalida en posición {2}", ValidationRecepConfig.getDescriptionKey("1.1"), realEncoding.EncodingName, posInvalid),
                                    validationResult = TypeValidationResult.Error,
                                    descriptionResult = TypeValidationResult.Error.ToString()
                                });
                            }
                            else
                            {
                                resultadoTemp.Add(new ValidationItemResult()
                                {
                                    codeValidation = "1.1",
                                    descriptionValidation = string.Format("{0}. ", ValidationRecepConfig.getDescriptionKey("1.1")),
                                    validationResult = TypeValidationResult.OK,
                                    descriptionResult = TypeValidationResult.OK.ToString()
                                });
                            }
                        }
                        else
                        {
                            // The reader switched to a different encoding because of its mark, so
                            // the error names the encoding that DetectBOMBytes found.
                            resultadoTemp.Add(new ValidationItemResult()
                            {
                                codeValidation = "1.1",
                                descriptionValidation = string.Format("{0}. {1}({2})", ValidationRecepConfig.getDescriptionKey("1.1"), realEncoding.EncodingName, realEncoding.BodyName),
                                validationResult = TypeValidationResult.Error,
                                descriptionResult = TypeValidationResult.Error.ToString()
                            });
                        }
                    }
                    else
                    {
                        resultadoTemp.Add(new ValidationItemResult()
                        {
                            codeValidation = "1.1",
                            descriptionValidation = string.Format("{0}. ", ValidationRecepConfig.getDescriptionKey("1.1")),
                            validationResult = TypeValidationResult.OK,
                            descriptionResult = TypeValidationResult.OK.ToString()
                        });
                    }
                }
            }
        }

        public static bool isUTF8ValidCharacters(string inString, out long indexInvalid)
        {
            indexInvalid = -1;
            if (inString == null)
                return true;

            char ch;
            for (int i = 0; i < inString.Length; i++)
            {
                ch = inString[i];
                if (
                    ch == '\uFFFD'
                    || (ch <= 31 && ch != '\t' && ch != '\n' && ch != '\r') // control characters other than tab, line feed and carriage return
                   )
                {
                    indexInvalid = i;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Marks are checked from shortest to longest, and each length guard returns null when the
        /// input is too short for the next, longer mark.
        /// </summary>
        public static System.Text.Encoding DetectBOMBytes(byte[] BOMBytes)
        {
            if (BOMBytes == null)
                throw new System.ArgumentNullException("Must provide a valid BOM byte array!", "BOMBytes");

            if (BOMBytes.Length < 2)
                return null;

            // FF FE is read as UTF-16 little-endian unless two zero bytes follow, so the
            // little-endian UTF-32 mark is not mistaken for it.
            if (BOMBytes[0] == 0xff
                && BOMBytes[1] == 0xfe
                && (BOMBytes.Length < 4
                    || BOMBytes[2] != 0
                    || BOMBytes[3] != 0
                    )
                )
                return System.Text.Encoding.Unicode;

            if (BOMBytes[0] == 0xfe
                && BOMBytes[1] == 0xff
                )
                return System.Text.Encoding.BigEndianUnicode;

            if (BOMBytes.Length < 3)
                return null;

            if (BOMBytes[0] == 0xef && BOMBytes[1] == 0xbb && BOMBytes[2] == 0xbf)
                return System.Text.Encoding.UTF8;

            // 2B 2F 76 selects UTF-7.
            if (BOMBytes[0] == 0x2b && BOMBytes[1] == 0x2f && BOMBytes[2] == 0x76)
                return System.Text.Encoding.UTF7;

            if (BOMBytes.Length < 4)
                return null;

            if (BOMBytes[0] == 0xff && BOMBytes[1] == 0xfe && BOMBytes[2] == 0 && BOMBytes[3] == 0)
                return System.Text.Encoding.UTF32; //Little-endian.

            // 00 00 FE FF, the big-endian form of the UTF-32 mark, returns the encoding for code
            // page 12001.
            if (BOMBytes[0] == 0 && BOMBytes[1] == 0 && BOMBytes[2] == 0xfe && BOMBytes[3] == 0xff)
                return System.Text.Encoding.GetEncoding(12001);

            // Fallback: input of four or more bytes with no recognised mark is reported as ASCII.
            return System.Text.Encoding.ASCII;
        }
    }
}

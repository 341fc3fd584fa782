/*
 * Validates uploaded documents and reports each as a ValidateDocEntity. For XML, validateDoc
 * base64-encodes the bytes, runs the external reception validation and its rule comparison, then
 * reads serial, number, stamp date, UUID and issuer RFC from the XML, choosing attribute names by
 * whether the root is Comprobante or Retenciones. Duplicates are found by querying stored
 * documents through the inherited gp, by UUID for XML and by source file name for other files.
 * checkCombination accepts only an .xml extension paired with the Emitido or Recibido validation
 * type.
 */
using DSLCommon;
using DSLCommon.ErrorHandling;
using AllaZa.Repository.Entities;
using AllaZa.SQLQM;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;

using UploadValidations;
using UploadValidations.Entities;
using UploadValidations.Helper;

namespace AllaZa.Repository
{
    public class ValidateRepository: RepositoryBase
    {

        public ValidateRepository(string guidCompany) : base(guidCompany)
        {
        }

        /// <summary>
        /// isIssued is forwarded unchanged to Validate, and any attribute missing from the XML
        /// becomes an empty string in the result.
        /// </summary>
        public ValidateDocEntity validateDoc(string filename, string rfc, byte[] docBytes, int isIssued)
        {
            ValidateDocEntity result = new ValidateDocEntity();
            ValidateReception validate = new ValidateReception();
            string doc = Convert.ToBase64String(docBytes);
            ValidationResult validationResult = validate.Validate(doc, rfc, false, isIssued);
            // Only the reconfigured result feeds the entity: documentType and items come from it,
            // while the raw result is just its input.
            ValidationResult reconfigure = validate.compareWithRules(validationResult);




            // The root name is empty when neither node exists, so getNumber and getIssuerRFC then
            // return empty strings.
            string rootTagName = getRootTagName(docBytes);
            string serial = DocumentHelper.Instance.getAttribute(docBytes, "Comprobante", "Serie", true);
            string number = getNumber(rootTagName, docBytes);
            string issuedDate = DocumentHelper.Instance.getAttribute(docBytes, "TimbreFiscalDigital", "FechaTimbrado", true);
            string uuid = DocumentHelper.Instance.getAttribute(docBytes, "TimbreFiscalDigital", "UUID", true);
            string docGuid = "";
            result.filename = filename;
            result.rfc = getIssuerRFC(rootTagName, docBytes);
            result.uuid = uuid != null ? uuid : string.Empty;
            result.serial = serial != null ? serial : "";
            result.number = number != null ? number : "";
            // Reformats the stamp date to "yyyy-MM-dd HH:mm:ss"; Convert.ToDateTime throws on text
            // it cannot parse.
            result.dateIssued = issuedDate != null ? Convert.ToDateTime(issuedDate).ToString("yyyy-MM-dd HH:mm:ss") : "";
            result.documentType = reconfigure.documentType.ToString();
            result.itemResult = reconfigure.ValidationItemResult;
            // The duplicate lookup runs only when a UUID was found, and docGuid stays empty
            // otherwise.
            result.isDuplicate = uuid != null ? existDocument(rootTagName, uuid, out docGuid) : false;
            // Status and validity differ: NotValidated items make the status "Error" but do not
            // affect isValid. For example, items [OK, NotValidated] with no duplicate give status
            // "Error" and isValid true.
            result.validationStatus = reconfigure.ValidationItemResult.Where(x => x.validationResult == TypeValidationResult.Error || x.validationResult == TypeValidationResult.NotValidated).ToList().Count > 0 ? "Error" : "OK";
            // isValid requires no Error items and no stored duplicate.
            result.isValid = reconfigure.ValidationItemResult.Where(x => x.validationResult == TypeValidationResult.Error).ToList().Count == 0 && result.isDuplicate == false ? true : false;
            result.guidDocumentDuplicated = docGuid;
            return result;
        }

        /// <summary>
        /// Nothing in the file is inspected here. Documents flagged as not applicable are typed
        /// Noaplica and marked invalid, and the rest are typed Pdf and marked valid.
        /// </summary>
        public ValidateDocEntity validateOtherDoc(string filename, bool isNADoc = false)
        {
            string guidDocumentDuplicated;
            ValidateDocEntity result = new ValidateDocEntity()
            {
                filename = filename,
                documentType = !isNADoc ?MetadataType.Pdf.ToString() : MetadataType.Noaplica.ToString(),
                uuid = string.Empty,
                rfc = string.Empty,
                dateIssued = string.Empty,
                serial = string.Empty,
                number = string.Empty,
                isValid = isNADoc ? false : true,
                isDuplicate = existDocumentOther(filename, out guidDocumentDuplicated),
                validationStatus = string.Empty,
                guidDocumentDuplicated = guidDocumentDuplicated,
                itemResult = new ValidationItemResult[] { }
            };

            return result;
        }


        public bool checkCombination(string filename, CommonDC.TypeValidation type)
        {
            string extension = Path.GetExtension(filename);
            // The extension is lowercased, so ".XML" also passes. A name with no extension yields
            // an empty string and fails.
            return (extension.ToLower().Equals(".xml") && (type == CommonDC.TypeValidation.Emitido || type == CommonDC.TypeValidation.Recibido));
        }

        private bool existDocument(string rootTagName, string UUID, out string guidDocument)
        {
            guidDocument = "";
            // An empty root tag means no known node was found; this is logged and the document is
            // not treated as a duplicate.
            if (rootTagName.Equals(string.Empty))
            {
                LoggerMessage<ValidateRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "No se pudo definir el tipo de documento", this);
                return false;
            }
            else
            {
                // Escapes the UUID as a single-quoted literal so it fits the single-quoted query
                // text.
                string uuidValue = Newtonsoft.Json.JsonConvert.ToString(UUID, '\'');
                // Comprobante documents are matched on UUID in the DOCUMENT database, and any
                // other root on UUIDRetenciones in the OTHER database.
                string query = rootTagName.Equals("Comprobante") ? "{'ATTR':['GuidDocument'],'COND':[{'C':'UUID','V':[" + uuidValue + "],'O':0}]}" : "{'ATTR':['GuidDocument'],'COND':[{'C':'UUIDRetenciones','V':[" + uuidValue + "],'O':0}]}";
                DataTable dt = rootTagName.Equals("Comprobante") ? gp.GetDataQuery(query, DatabaseType.DOCUMENT) : gp.GetDataQuery(query, DatabaseType.OTHER);
                if (dt.Rows.Count > 0)
                {
                    // When several rows match, only the first row's GuidDocument is returned.
                    guidDocument = dt.Rows[0]["GuidDocument"].ToString();
                }
                return dt.Rows.Count > 0;
            }
        }

        private bool existDocumentOther(string fileName, out string guidDocument)
        {

            // The query is built before the empty-name check, but it is sent only for a non-empty
            // name.
            string query = @"{'ATTR':['GuidDocument'],
                                'COND':[{'C':'SourceFile','V':[" + Newtonsoft.Json.JsonConvert.ToString(fileName, '\'') + "],'O':0}]}";
            guidDocument = "";
            if (fileName.Equals(string.Empty))
            {
                LoggerMessage<ValidateRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "El documento debe tener un nombre origen válido", this);
                return false;
            }
            else
            {
                DataTable dt = gp.GetDataQuery(query, DatabaseType.OTHER);
                if (dt.Rows.Count > 0)
                {
                    guidDocument = dt.Rows[0]["GuidDocument"].ToString();
                }
                return dt.Rows.Count > 0;
            }
        }

        private string getRootTagName(byte[] byteXml)
        {
            string rootTagName = string.Empty;
            // Comprobante is checked first; Retenciones is tried only when that node is absent.
            rootTagName = DocumentHelper.Instance.existNodeXML(byteXml, "Comprobante", true) ? "Comprobante" : string.Empty;
            if (rootTagName.Equals(string.Empty))
            {
                rootTagName = DocumentHelper.Instance.existNodeXML(byteXml, "Retenciones", true) ? "Retenciones" : string.Empty;
            }
            return rootTagName;
        }
        private string getIssuerRFC(string rootTagName, byte[] docBytes)
        {
            if (rootTagName.Equals(string.Empty))
            {
                return string.Empty;
            }
            // The issuer RFC attribute is Rfc under Comprobante and RFCEmisor under Retenciones.
            return rootTagName.Equals("Comprobante") ? DocumentHelper.Instance.getAttribute(docBytes, "Emisor", "Rfc", true) :
                DocumentHelper.Instance.getAttribute(docBytes, "Emisor", "RFCEmisor", true);
        }
        private string getNumber(string rootTagName, byte[] docBytes)
        {
            if (rootTagName.Equals(string.Empty))
            {
                return string.Empty;
            }
            // The number comes from Folio on Comprobante and from FolioInt on Retenciones.
            return rootTagName.Equals("Comprobante") ? DocumentHelper.Instance.getAttribute(docBytes, "Comprobante", "Folio", true) :
                DocumentHelper.Instance.getAttribute(docBytes, "Retenciones", "FolioInt", true);
        }

    }
}

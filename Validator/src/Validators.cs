using DSLCommon;
using Validator.Base;

namespace Validator
{
    // The documents that are validated against the schemas their XML names.
    public class ValidateCFD : ValidatorDouments { }
    public class ValidateCFDI : ValidatorDouments { }
    public class ValidateRetenciones : ValidatorDouments { }
    public class ValidateDoctoDigital_1_0 : ValidatorDouments { }
    public class ValidateAccounting : ValidatorDouments { }
    public class ValidateAccounting_1_3 : ValidatorDouments { }
    public class ValidateAccountingCatalog : ValidatorDouments { }
    public class ValidateAccountingCatalog_1_3 : ValidatorDouments { }
    public class ValidateBriefAccounting : ValidatorDouments { }
    public class ValidateBriefAccounting_1_3 : ValidatorDouments { }
    public class ValidateAuxiliarFolios : ValidatorDouments { }
    public class ValidateAuxiliarFolios_1_3 : ValidatorDouments { }
    public class ValidateAuxiliarCtas : ValidatorDouments { }
    public class ValidateAuxiliarCtas_1_3 : ValidatorDouments { }

    /// <summary>An acknowledgement (acuse) of the SAT.</summary>
    public class ValidateAcuse : ValidatorDouments
    {
        public ValidateXMLResponse ValidateAcuseDocument(string xml, string pathXSD)
        {
            return ValidaDocument(xml, pathXSD);
        }
    }

    /// <summary>A fiscal document in the folder of schemas of the storage's configuration (DigitalStorage, PathXSD).</summary>
    public class ValidateComprobanteSchema : ValidatorDouments
    {
        public ValidateXMLResponse ValidaComprobante(string xml)
        {
            return ValidaDocument(xml, ConfigUtil.Instance.getAppSettingValue("DigitalStorage", "PathXSD"));
        }
    }

    /// <summary>The errors of a validation of the storage's own data (codes of DSLErrorHandler).</summary>
    public class BLBaseClass : ValidateXMLResponse
    {
    }

    /// <summary>A document's metadata: it names its document by a guid and holds it.</summary>
    public class ValidateMetadata
    {
        public BLBaseClass ValidateMetadataDocument(Metadata metadata)
        {
            BLBaseClass result = new BLBaseClass();
            System.Guid guid;
            if (metadata == null || !System.Guid.TryParse(metadata.GuidDocument, out guid) || metadata.Document == null)
            {
                result.AddError("12023");
            }
            return result;
        }
    }
}

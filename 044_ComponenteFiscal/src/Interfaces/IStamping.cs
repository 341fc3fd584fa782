using ComponenteFiscal.Domain;

namespace ComponenteFiscal.Interfaces
{
    /// <summary>Timbrado de un comprobante.</summary>
    public interface IStamping
    {
        StampingResult StampDocument(StampingConfiguration configuration, Documents documentConfiguration);
    }

    /// <summary>Validación de un XML contra el esquema de su tipo de documento.</summary>
    public interface IValidate
    {
        void ValidateXml(Documents documentsConfig, string xml);
    }

    /// <summary>Cliente de una versión del servicio de timbrado.</summary>
    interface IStampingClient
    {
        void GetStamp(StampingConfiguration configuration, string xsltPath);
        string Xml { get; }
        string StrTFD { get; }
        Domain.Schemas.TimbreFiscalDigital TFD { get; }
        string InformacionSaldo { get; }
        string InformacionAdicional { get; }
    }

    interface ISigner : IComparer
    {
        string Sign(byte[] cer, byte[] key, string password, string strToSign);
    }

    /// <summary>Agrega a la validación los esquemas de los subnodos del documento.</summary>
    interface ISubNode
    {
        void ApplySchema(string xml, Utilities.XmlUtil utils, Document document, System.Xml.XmlReaderSettings reader);
    }

    /// <summary>Indica si la implementación es la que se nombra en la configuración.</summary>
    interface IComparer
    {
        bool IsValue(string value);
    }
}

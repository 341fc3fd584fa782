using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace UploadValidations.Entities
{
    /// <summary>
    /// One entry per validation rule applied to a document; validationResult carries OK, Warning,
    /// Error or NA.
    /// </summary>
    public class ValidationItemResult
    {
        public string codeValidation { get; set; }

        public string descriptionValidation { get; set; }

        public TypeValidationResult validationResult { get; set; }

        public string descriptionResult { get; set; }
    }

    /// <summary>
    /// Immutable pair of a result type and a text, set only through the constructor.
    /// </summary>
    public class ValidationMessageResult
    {
        String messagefield;
        TypeValidationResult typeValidationResultField;
        public String message { get { return this.messagefield; } }
        public TypeValidationResult typeValidationResult { get { return this.typeValidationResultField; } }
        public ValidationMessageResult(TypeValidationResult typeValidationResult, String message)
        {
            this.messagefield = message;
            this.typeValidationResultField = typeValidationResult;
        }


    }

    /// <summary>
    /// Serialized with an empty XML namespace. IsValid and the duplicate fields are written as XML
    /// attributes, and the items as repeated ValidationItemResult elements.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ValidationResult : DSLCommon.Interface.IDocumentBase
    {
        /// <summary>
        /// DOcumento cumple con los los requisitos para el timbrado o no.
        /// </summary>
        [XmlAttributeAttribute]
        [DataMember]
        public bool IsValid { get; set; }

        /// <summary>
        /// RFC del emisor de la factura
        /// </summary>
        [DataMember]
        public string RFCIssuer { get; set; }

        /// <summary>
        /// Fecha de emisión de la factura, formato YYYY-mm-DDTHH:MM:SS
        /// </summary>
        [DataMember]
        public string DateIssue { get; set; }

        /// <summary>
        /// Identificador del comprobante fiscal: máximo 25 caracteres
        /// </summary>
        [DataMember]
        public string Serial { get; set; }

        /// <summary>
        /// Numero de factura entregado por el cliente para efecto de identificación: máximo 40 caracteres
        /// </summary>
        [DataMember]
        public string Number { get; set; }

        /// <summary>
        /// Indica si existe un documento ya validado con los mismos datos específicos (RFCIssuer,DateIssue,Serial,Number), devuelve true cuando existe un documento duplicado.
        /// </summary>
        [XmlAttributeAttribute]
        [DataMember]
        public bool IsDuplicated { get; set; }

        /// <summary>
        /// Campo del documento que se detectó como duplicado.
        /// </summary>
        [XmlAttributeAttribute]
        [DataMember]
        public string DuplicatedField { get; set; }

        /// <summary>
        /// Valor del campo duplicado.
        /// </summary>
        [XmlAttributeAttribute]
        [DataMember]
        public string DuplicatedValue { get; set; }

        /// <summary>
        /// Guid del documento duplicado en CFy.
        /// </summary>
        [XmlAttributeAttribute]
        [DataMember]
        public string DuplicatedGuid { get; set; }

        /// <summary>
        /// Tipo de documento que se validó: CFD+CFDv22, CFDI CFDv32, CRP v10, CRP v11, DPC_no_fiscal, DSR, RECP v10, RECP v11, REP y Template
        /// </summary>
        [XmlAttributeAttribute]
        [DataMember]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public DSLCommon.MetadataType documentType { get; set; }

        /// <summary>
        /// Resultados de las validaciones realizadas al documento.
        /// </summary>
        [DataMember]
        [XmlElement("ValidationItemResult", IsNullable = false, Namespace = "")]
        public ValidationItemResult[] ValidationItemResult { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DSLCommon
{
    /// <summary>A document file as the SQL storage keeps it (spAddDocumento): its type (CFD, CFDI, ...) and its XML.</summary>
    public class Documento
    {
        public string Type { get; set; }
        public string FileContent { get; set; }
    }

    /// <summary>Payroll data of a document (MetadataAppType.AdditionalNominas).</summary>
    [Serializable]
    [XmlRoot("AdditionalNominas", Namespace = Metadata.XmlNamespace)]
    public class AdditionalNominas
    {
        public int Period { get; set; }
        public string PeriodDesc { get; set; }
        public DateTime StartPeriodDate { get; set; }
        public DateTime EndPeriodDate { get; set; }
        public int Year { get; set; }
        public double TotalPayroll { get; set; }
        public string SalaryType { get; set; }
        public DateTime EmisionDate { get; set; }
        public string OperationNum { get; set; }
        public string FileName { get; set; }
        public string PdfAcknowledgmentGuid { get; set; }
        public string XmlAcknowledgmentGuid { get; set; }
    }

    /// <summary>The payroll data in the form that the document-style service hands over.</summary>
    [Serializable]
    public class AdditionalNominas2
    {
        public int Period { get; set; }
        /// <summary>The dates as text, "yyyy-MM-ddTHH:mm:ss".</summary>
        public string StartPeriodDate { get; set; }
        public string EndPeriodDate { get; set; }
        public int Year { get; set; }
        public double TotalPayroll { get; set; }
        public string SalaryType { get; set; }
    }

    /// <summary>Payroll data of one document, with the document's guid.</summary>
    [Serializable]
    public class AdditionalNominasWDocGuid : AdditionalNominas
    {
        public string GuidDocument { get; set; }
    }

    /// <summary>Electronic-accounting data of a document (MetadataAppType.AdditionalAccounting).</summary>
    [Serializable]
    [XmlRoot("AdditionalAccounting", Namespace = Metadata.XmlNamespace)]
    public class AdditionalAccounting
    {
        public string Period { get; set; }
        public int Year { get; set; }
        public string Type { get; set; }
        public string RequestType { get; set; }
        public string OperationNum { get; set; }
        public string FileName { get; set; }
        public string PdfAcknowledgmentGuid { get; set; }
        public string XmlAcknowledgmentGuid { get; set; }
    }

    /// <summary>Withholding data of a document (MetadataAppType.AdditionalRetenciones).</summary>
    [Serializable]
    [XmlRoot("AdditionalRetenciones", Namespace = Metadata.XmlNamespace)]
    public class AdditionalRetenciones
    {
        public string Period { get; set; }
        public int Year { get; set; }
        public string FileName { get; set; }
    }

    /// <summary>Data of a digital document (DoctoDigital) and its acknowledgments (MetadataAppType.AdditionalDoctoDigital).</summary>
    [Serializable]
    [XmlRoot("AdditionalDoctoDigital", Namespace = Metadata.XmlNamespace)]
    public class AdditionalDoctoDigital
    {
        public string Period { get; set; }
        public string PeriodDesc { get; set; }
        public DateTime StartPeriodDate { get; set; }
        public DateTime EndPeriodDate { get; set; }
        public int Year { get; set; }
        public decimal TotalPayroll { get; set; }
        public string SalaryType { get; set; }
        public string EmisionDate { get; set; }
        public string OperationNum { get; set; }
        public string FileName { get; set; }
        public string PdfAcknowledgmentGuid { get; set; }
        public string XmlAcknowledgmentGuid { get; set; }
    }

    /// <summary>The current status of a fiscal document (stamped, cancelled, ...) and its last error.</summary>
    [Serializable]
    public class ActualStatus
    {
        public MetadataEstatus Status { get; set; }
        public DateTime TimeStamp { get; set; }
        public string CodeError { get; set; }
        public string Error { get; set; }
    }

    /// <summary>A page of a viewer's results: the rows as JSON and where they stand in the whole result.</summary>
    [Serializable]
    public class PVResultHeader
    {
        public int TotalRows { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public string PVResultsJSON { get; set; }
    }

    /// <summary>A document associated with another one, as the viewers list it.</summary>
    [Serializable]
    public class PVAssociated
    {
        public string GuidDocument { get; set; }
        public string GuidReference { get; set; }
        public string Comment { get; set; }
        public string AggregationType { get; set; }
        public string ApplicationType { get; set; }
    }

    /// <summary>Result of an operation on one document.</summary>
    [Serializable]
    public class BooleanStatusResult
    {
        public string guid { get; set; }
        public bool result { get; set; }
        public string error { get; set; }
    }

    /// <summary>A document handed to SetDocuments: its file, compressed content and, once read, its kind.</summary>
    [Serializable]
    public class UploadDocument
    {
        public string fileName { get; set; }
        public byte[] fileCompressed { get; set; }
        public string fileDecompressed { get; set; }
        public MetadataType type { get; set; }
        public string guidDocument { get; set; }
    }
}

namespace DSLCommon.Entities
{
    /// <summary>A company's storage (index): its guid, alias and RFC.</summary>
    [Serializable]
    public class StorageBasicInfo
    {
        public string guidIndex { get; set; }
        public string aliasIndex { get; set; }
        public string RFC { get; set; }
    }

    /// <summary>A company's storage with the kind of storage (Lucene or SQL) that keeps it.</summary>
    [Serializable]
    public class StorageBasicInfoWStorage : StorageBasicInfo
    {
        public string storageType { get; set; }
    }

    /// <summary>A reference between two documents as the REST services receive it.</summary>
    [Serializable]
    public class DocumentRefGeneric
    {
        public string guidDocument { get; set; }
        public string guidRelacionado { get; set; }
        public string guidPertence { get; set; }
        public string applicationType { get; set; }
        public string comment { get; set; }
        public int forceSetReference { get; set; }
        public string forceTypeExp { get; set; }
    }
}

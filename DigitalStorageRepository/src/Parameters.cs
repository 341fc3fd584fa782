/*
 * Declares the property-only objects handed to the repositories' read, write and CRUD methods,
 * grouped by namespace per kind of entity. The query is chosen by full type name. Renaming or
 * moving a class, or deriving a new one, therefore changes which query it selects, even when the
 * members match.
 */
using System;
using StorageBaseEntities;

// The parameter objects of the repositories: a repository chooses its query by the parameter's full type
// name (e.g. "DigitalStorageRepository.Parameters.Index.SearchDocumentParameter").

namespace DigitalStorageRepository.Parameters.Index
{
    /// <summary>A parameter (or result) that carries nothing.</summary>
    public class EmptyParameter { }

    /// <summary>
    /// Identifies an index by name only.
    /// </summary>
    public class IndexParameter
    {
        public string Index { get; set; }
    }

    public class IndexInfoParameter
    {
        public string Index { get; set; }
        public string Name { get; set; }
        /// <summary>Whether the company's count of documents is read too.</summary>
        public bool IncludeDocs { get; set; }
    }

    public class MetadataIndexParameter
    {
        public string Index { get; set; }
    }

    public class CreateIndexParameter
    {
        public string Guid { get; set; }
    }

    public class ReIndexParameter
    {
        public string Index { get; set; }
        public string IndexDirectory { get; set; }
    }

    /// <summary>
    /// Carries the stored procedure to run (SPName) and the process, source, destination and
    /// migration identifiers, all as strings, plus an integer Percentage.
    /// </summary>
    public class IndexMergeRepositoryParameter
    {
        public string IndexName { get; set; }
        public string SPName { get; set; }
        public string GuidProcess { get; set; }
        public string GuidSource { get; set; }
        public string GuidDestination { get; set; }
        public string GuidMigration { get; set; }
        public string Description { get; set; }
        public int Percentage { get; set; }
    }

    public class SearchDocumentParameter
    {
        public string IndexName { get; set; }
        public string Keyword { get; set; }
    }

    public class SearchInsideDocumentParameter
    {
        public string IndexName { get; set; }
        public string PathIndex { get; set; }
    }

    /// <summary>
    /// Adds a sort keyword and a reverse flag to the plain search; as a distinct type it selects
    /// its own query.
    /// </summary>
    public class SearchDocumentMultiReturnParameter : SearchDocumentParameter
    {
        public string SortKeyword { get; set; }
        public bool SortReverse { get; set; }
    }

    /// <summary>
    /// Has the same members as SearchDocumentPagingParameter but a different full name, so the two
    /// select different queries.
    /// </summary>
    public class SearchDocumentMultipleValuesParameter : SearchDocumentMultiReturnParameter
    {
        public Paging PagingParam { get; set; }
        public SortFieldType IndexSortDataTypeParam { get; set; }
        public bool MultipleValuesReturn { get; set; }
    }

    public class SearchDocumentPagingParameter : SearchDocumentMultiReturnParameter
    {
        public Paging PagingParam { get; set; }
        public SortFieldType IndexSortDataTypeParam { get; set; }
        public bool MultipleValuesReturn { get; set; }
    }

    /// <summary>
    /// Stands alone rather than deriving from SearchDocumentParameter, so it has no sort members;
    /// paging and the multi-value flag are its own.
    /// </summary>
    public class SearchDocumentRefParameter
    {
        public string IndexName { get; set; }
        public string Keyword { get; set; }
        public Paging PagingParam { get; set; }
        public bool MultipleValuesReturn { get; set; }
    }
}

namespace DigitalStorageRepository.Parameters.Document
{
    /// <summary>
    /// Takes the document as a Guid, unlike the string identifiers of the reference parameters
    /// below, plus a session object.
    /// </summary>
    public class DocumentStatusDSParameter
    {
        public Guid GuidDoc { get; set; }
        public SaciEntities.Sessions.Etc.ObSession Session { get; set; }
    }

    /// <summary>
    /// All three identifiers are strings.
    /// </summary>
    public class DocumentRefParameter
    {
        public string GuidDocumento { get; set; }
        public string GuidPertenece { get; set; }
        public string GuidRelacionado { get; set; }
    }

    public class MetadataDocumentRefParameter
    {
        public string GuidDocumento { get; set; }
    }
}

namespace DigitalStorageRepository.Parameters.Metadata
{
    /// <summary>The values of one column of the documents (spGetDistinctValues), filtered by the condition's value.</summary>
    public class MetadataDistinctParameter
    {
        public string columName { get; set; }
        public string conditionValue { get; set; }
        /// <summary>How the value is compared (1: BETWEEN).</summary>
        public int typeCondition { get; set; }
        public bool useDistinct { get; set; }
    }

    public class MetadataAppParameter
    {
        public string GuidDocument { get; set; }
        /// <summary>
        /// The kind of metadata comes from DSLCommon.MetadataAppType, while Value is a plain
        /// string.
        /// </summary>
        public DSLCommon.MetadataAppType MetadataType { get; set; }
        public string Value { get; set; }
    }
}

namespace DigitalStorageRepository.Parameters.Certificado
{
    /// <summary>
    /// Identifies the document by Guid and gives its index name and the RFC as strings.
    /// </summary>
    public class CertificadoDocumentParameter
    {
        public Guid GuidDocument { get; set; }
        public string IndexName { get; set; }
        public string Rfc { get; set; }
    }

    /// <summary>
    /// A public certificate is looked up by Serial alone.
    /// </summary>
    public class CertificadoPublicoParameter
    {
        public string Serial { get; set; }
    }

    /// <summary>
    /// A keyword search with a Paging window; the property shares its type's name.
    /// </summary>
    public class HeaderPublicCertParameter
    {
        public string Keyword { get; set; }
        public Paging Paging { get; set; }
    }
}

namespace DigitalStorageRepository.Parameters.Comprobante
{
    /// <summary>
    /// Has the same members as DocumentCFDParameter; only the type name tells the two queries
    /// apart.
    /// </summary>
    public class DocumentCFDIParameter
    {
        public Guid GuidDocument { get; set; }
        public string IndexName { get; set; }
        public SaciEntities.Sessions.Etc.TimeZone TimeZone { get; set; }
    }

    public class DocumentCFDParameter
    {
        public Guid GuidDocument { get; set; }
        public string IndexName { get; set; }
        public SaciEntities.Sessions.Etc.TimeZone TimeZone { get; set; }
    }
}

namespace DigitalStorageRepository.Parameters.Acuse
{
    /// <summary>
    /// Members carry a 'Parameter' suffix, unlike the other classes.
    /// </summary>
    public class AcuseParameter
    {
        public Guid GuidParameter { get; set; }
        public string IndexNameParameter { get; set; }
    }
}

namespace DigitalStorageRepository.Parameters.StoredProc
{
    /// <summary>
    /// Both the document identifier and the UUID travel as strings.
    /// </summary>
    public class DeleteDocumentCFDIParameter
    {
        public string GuidDocumento { get; set; }
        public string UUID { get; set; }
    }
}

/*
 * Maps three SQL tables through LINQ to SQL: each document's current status, its status history
 * and its file location. The data context takes its connection string from the "DigitalStorage"
 * configuration entry. Each table property returns a table object from GetTable, used to query and
 * change rows. Rows are plain classes whose properties carry Column attributes naming the database
 * columns.
 */
using System;
using System.Configuration;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DigitalStorage.Context
{
    /// <summary>
    /// The digital storage's local status database (LINQ to SQL, used by SQLExpress): the last status
    /// of each document and its history. The connection string is "DigitalStorage" of the program's
    /// configuration.
    /// </summary>
    public class DigitalStorageDataContext : DataContext
    {
        /// <summary>
        /// When the "DigitalStorage" entry is missing, the base constructor receives an empty
        /// string, so the null lookup never throws here.
        /// </summary>
        public DigitalStorageDataContext()
            : base(ConfigurationManager.ConnectionStrings["DigitalStorage"] != null ? ConfigurationManager.ConnectionStrings["DigitalStorage"].ConnectionString : string.Empty)
        {
        }

        public Table<DocumentStatus> DocumentStatus
        {
            get { return GetTable<DocumentStatus>(); }
        }

        public Table<DocumentStatusHistorical> DocumentStatusHistoricals
        {
            get { return GetTable<DocumentStatusHistorical>(); }
        }

        public Table<DocumentLocation> DocumentLocations
        {
            get { return GetTable<DocumentLocation>(); }
        }
    }

    /// <summary>The last status of a document (table ds_documentStatus).</summary>
    [Table(Name = "ds_documentStatus")]
    public class DocumentStatus
    {
        /// <summary>
        /// A new row stamps both dates with local time (DateTime.Now, not UTC), sets status 0 and
        /// sets both error texts to empty strings, not null.
        /// </summary>
        public DocumentStatus()
        {
            CreatedDate = DateTime.Now;
            LastmodifiedDate = DateTime.Now;
            Status = 0;
            iError = string.Empty;
            ErrorMessage = string.Empty;
        }

        [Column(Name = "documentGuid", IsPrimaryKey = true)] public Guid DocumentGuid { get; set; }
        [Column(Name = "createdDate")] public DateTime CreatedDate { get; set; }
        [Column(Name = "lastmodifiedDate")] public DateTime LastmodifiedDate { get; set; }
        [Column(Name = "fkStatus")] public int? Status { get; set; }
        [Column(Name = "iError")] public string iError { get; set; }
        [Column(Name = "ErrorMessage")] public string ErrorMessage { get; set; }
    }

    /// <summary>The history of a document's statuses (table ds_documentStatusHistorical).</summary>
    [Table(Name = "ds_documentStatusHistorical")]
    public class DocumentStatusHistorical
    {
        [Column(Name = "fkdocumentGuid", IsPrimaryKey = true)] public Guid DocumentGuid { get; set; }
        [Column(Name = "createdDate")] public DateTime CreatedDate { get; set; }
        /// <summary>
        /// Together with fkdocumentGuid this forms a composite key, so a document can have many
        /// history rows as long as each has a different lastmodifiedDate. Two rows for one document
        /// with the same timestamp share a key.
        /// </summary>
        [Column(Name = "lastmodifiedDate", IsPrimaryKey = true)] public DateTime LastmodifiedDate { get; set; }
        [Column(Name = "fkStatus")] public int? Status { get; set; }
        [Column(Name = "iError")] public string iError { get; set; }
        [Column(Name = "ErrorMessage")] public string ErrorMessage { get; set; }
    }

    /// <summary>Where a document's file is kept (table ds_documentLocation).</summary>
    [Table(Name = "ds_documentLocation")]
    public class DocumentLocation
    {
        [Column(Name = "documentGuid", IsPrimaryKey = true)] public Guid DocumentGuid { get; set; }
        [Column(Name = "path")] public string Path { get; set; }
        [Column(Name = "lastmodifiedDate")] public DateTime LastmodifiedDate { get; set; }
    }
}

using System.ComponentModel;
using UploadValidations.Entities;

namespace AllaZa.Repository.Entities
{
    /// <summary>
    /// The long processes of a company as the process monitor numbers them (@ID_Process / @Process).
    /// The name is what the clients send (GetLostReferences' tipo, GetProcessLog's processtype).
    /// </summary>
    public enum ProcessType
    {
        [Description("Respaldo")]
        Backup = 1,
        [Description("Restauración")]
        Restore = 2,
        [Description("Migración")]
        Migration = 3,
        [Description("Fusión")]
        Merge = 4,
        [Description("Creación de empresa")]
        Company = 5,
        [Description("Actualización de esquema")]
        Schema = 7
    }

    /// <summary>
    /// The last run of a process for a company: who (RFC), its guid, when it began and the JSON file of its duplicates.
    /// </summary>
    public class ProcessControlEntity
    {
        public string rfc { get; set; }
        public string guidProcess { get; set; }
        public string startDate { get; set; }
        public string pathJson { get; set; }
    }

    /// <summary>
    /// One validation rule of the "Fiscal" configuration (AppSettingsDescriptionManager): its key, text and whether it applies.
    /// </summary>
    public class ValidationRuleEntity
    {
        public string id { get; set; }
        public string label { get; set; }
        public string labelDescription { get; set; }
        public bool value { get; set; }
    }

    /// <summary>
    /// The validation of one uploaded file: what identifies the document, each rule's result and whether it is
    /// valid and not already stored.
    /// </summary>
    public class ValidateDocEntity
    {
        public string filename { get; set; }
        public string rfc { get; set; }
        public string uuid { get; set; }
        public string serial { get; set; }
        public string number { get; set; }
        public string dateIssued { get; set; }
        public string documentType { get; set; }
        public ValidationItemResult[] itemResult { get; set; }
        public bool isDuplicate { get; set; }
        public string guidDocumentDuplicated { get; set; }
        public string validationStatus { get; set; }
        public bool isValid { get; set; }
    }
}

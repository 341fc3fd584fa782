/*
 * Declares a WCF REST contract. Each operation binds an HTTP method and a UriTemplate whose path
 * and query variables fill its string parameters. A request body arrives either as a
 * JSON-deserialized Input type or, for document content, as a raw Stream. Most operations address
 * one company through guidempresa. Those under /addapi/servicios/procesos and
 * /addapi/servicios/migracion instead or also take a guidprocess, which GetPercentage,
 * CancelMigrate and GetMigrationSummary each receive.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using DSLCommon.Parameters;

namespace IStorageRestService
{
    /// <summary>
    /// The storage REST API (ADD): what 052 StorageRestServices exposes under .../storageRestServices/ and what the
    /// provider that 020 registers as "IWCSQL" (038 AllaZa.Storage) implements. Every answer is JSON (files: the
    /// file, a zip or multipart/mixed); the bodies are JSON, the documents multipart/form-data.
    /// </summary>
    [ServiceContract(Name = "StorageRestServices")]
    public interface IWebApiConfig
    {
        /// <summary>
        /// The two segments after "tags" separate this route from GET
        /// /addapi/documentos/{guidempresa}, which has only one, so the two templates never match
        /// the same path.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/addapi/documentos/tags/{guidempresa}/{tipodocumento}")]
        Stream GetTagList(string guidempresa, string tipodocumento);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/documentos/tipos/{guidempresa}")]
        Stream GetDocumentTypeList(string guidempresa);

        /// <summary>
        /// Query variables are optional in UriTemplate binding: one that is missing from the
        /// request reaches the method as null. pag and rpp, though numeric in meaning, arrive as
        /// unparsed strings.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/addapi/documentos/{guidempresa}?columnas={columnas}&queryset={queryset}&pag={pag}&rpp={rpp}&tipodoc={tipodoc}")]
        Stream GetDocuments(string guidempresa, string columnas, string queryset, string pag, string rpp, string tipodoc);

        /// <summary>
        /// The POST body is deserialized as JSON into InputDataDocuments, while guidempresa comes
        /// from the path, not the body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/documentos/datas/{guidempresa}", RequestFormat = WebMessageFormat.Json)]
        Stream GetDatas(string guidempresa, InputDataDocuments data);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/documentos/datas/asociados/{guidempresa}", RequestFormat = WebMessageFormat.Json)]
        Stream GetDatasAssociated(string guidempresa, InputDataAssociated data);

        /// <summary>
        /// This is the only operation with a Task&lt;Stream&gt; result, so WCF runs it with the
        /// task-based asynchronous pattern. The whole set of documents is named by the single guids
        /// query string.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/addapi/documentos/files/{guidempresa}?guids={guids}")]
        Task<Stream> GetDocumentsFiles(string guidempresa, string guids);

        /// <summary>
        /// It sits beside the zip and files routes but names one document by a path segment instead
        /// of a guids query.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/addapi/documentos/file/{guidempresa}/{guiddoc}")]
        Stream GetDocumentOneFile(string guidempresa, string guiddoc);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/documentos/zip/{guidempresa}?guids={guids}")]
        Stream GetDocumentsZipFile(string guidempresa, string guids);

        /// <summary>
        /// A Stream as the last parameter makes WCF hand the raw request body to the method, which
        /// is how multipart/form-data content gets through without a JSON formatter.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/documentos/files/{guidempresa}/{tipodocumento}")]
        Stream AddDocument(string guidempresa, string tipodocumento, Stream documentcontent);

        /// <summary>
        /// PUT carries guiddoc ahead of tipodocumento, and the body is again a raw Stream rather
        /// than a deserialized type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "/addapi/documentos/files/{guidempresa}/{guiddoc}/{tipodocumento}")]
        Stream UpdateDocument(string guidempresa, string guiddoc, string tipodocumento, Stream datatoupdate);

        /// <summary>
        /// It answers DELETE only, and no GET template under /addapi/documentos has this
        /// two-segment shape.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "/addapi/documentos/{guidempresa}/{guiddoc}")]
        Stream DeleteDocument(string guidempresa, string guiddoc);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/referencias/{guidempresa}/{guiddoc}")]
        Stream GetReference(string guidempresa, string guiddoc);

        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "/addapi/referencias/{guidempresa}", RequestFormat = WebMessageFormat.Json)]
        Stream UpdateReference(string guidempresa, InputArrayReference datatoupdate);

        /// <summary>
        /// The guids query narrows which references of guiddoc the call covers; when it is left
        /// out, it binds as null.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "/addapi/referencias/{guidempresa}/{guiddoc}?guids={guids}")]
        Stream DeleteReference(string guidempresa, string guiddoc, string guids);

        /// <summary>
        /// It returns a plain string, not a Stream, so WCF's formatter serializes the answer
        /// instead of writing raw bytes. The JSON body binds to the string documentdata.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/modelos/{guidempresa}/{tipodocumento}", RequestFormat = WebMessageFormat.Json)]
        string AddModel(string guidempresa, string tipodocumento, string documentdata);

        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "/addapi/modelos/{guidempresa}/{tipodocumento}", RequestFormat = WebMessageFormat.Json)]
        string UpdateModel(string guidempresa, string tipodocumento, string documentdata);

        /// <summary>
        /// Among the /addapi/empresas routes, this is the only one with no guidempresa in the path;
        /// all it receives is the JSON body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/empresas", RequestFormat = WebMessageFormat.Json)]
        Stream CreateCompany(InputDataCompany dataempresa);

        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "/addapi/empresas/{guidempresa}")]
        Stream DeleteCompany(string guidempresa);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/empresas/restaurar/{guidempresa}", RequestFormat = WebMessageFormat.Json)]
        Stream RestoreCompany(string guidempresa, InputDataRestore datatorestore);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/empresas/respaldar/{guidempresa}", RequestFormat = WebMessageFormat.Json)]
        Stream BackupCompany(string guidempresa, InputDataBackup datatobackup);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/empresas/fusionar/{guidempresa}", RequestFormat = WebMessageFormat.Json)]
        Stream MergeCompanies(string guidempresa, InputMergeCompanies datatomerge);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/empresas/respaldo/{guidempresa}/{backupname}")]
        Stream GetBackupType(string guidempresa, string backupname);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/empresas/respaldo/descomprimir/{guidempresa}/{backupname}")]
        Stream UnzipBackup(string guidempresa, string backupname);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/servicios/esquema/{guidempresa}")]
        Stream ValidateSchemaCompany(string guidempresa);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/servicios/esquema/validacion/{dbname}")]
        Stream BDValidationsLog(string dbname);

        /// <summary>
        /// It uses the same template as ValidateSchemaCompany, so the HTTP method alone picks which
        /// of the two operations runs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "/addapi/servicios/esquema/{guidempresa}", RequestFormat = WebMessageFormat.Json)]
        Stream UpdateSchemaCompany(string guidempresa, InputDataSchema data);

        /// <summary>
        /// There is no company or process in the path: everything the migration receives comes from
        /// the JSON body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/servicios/migracion", RequestFormat = WebMessageFormat.Json)]
        Stream MigrateData(InputDataMigrate optionaldata);

        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "/addapi/servicios/migracion/{guidempresa}/{guidprocess}")]
        Stream CancelMigrate(string guidempresa, string guidprocess);

        /// <summary>
        /// It takes only guidprocess, the same identifier that CancelMigrate and
        /// GetMigrationSummary receive alongside a company.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/addapi/servicios/procesos/{guidprocess}")]
        Stream GetPercentage(string guidprocess);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/servicios/procesos/log/{guidempresa}?processtype={processtype}&razonsocial={razonsocial}&version={version}")]
        Stream GetProcessLog(string guidempresa, string processtype, string razonsocial, string version);

        /// <summary>
        /// It differs from UpdateListMetadata only by the guiddoc segment: here one document is
        /// named in the path, there the list travels in the body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "/addapi/metadata/{guidempresa}/{guiddoc}", RequestFormat = WebMessageFormat.Json)]
        Stream UpdateMetadata(string guidempresa, string guiddoc, InputArrayMetadata datatoupdate);

        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "/addapi/metadata/{guidempresa}", RequestFormat = WebMessageFormat.Json)]
        Stream UpdateListMetadata(string guidempresa, InputListMetadata datatoupdate);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/servicios/ambiente/{guidempresa}")]
        Stream GetStorageInfo(string guidempresa);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/servicios/migracion/resumen/{guidempresa}/{guidprocess}")]
        Stream GetMigrationSummary(string guidempresa, string guidprocess);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/servicios/procesos/exclusivo/{guidempresa}")]
        Stream GetExclusiveProcess(string guidempresa);

        /// <summary>
        /// Installs the common databases with the script applier (014 calls it when the server's database changes).
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/addapi/servicios/scriptapplier")]
        Stream InstallCommonDB();

        /// <summary>
        /// This is a POST with no body parameter, so everything the call receives is in the path.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/servicios/contenido/{guidempresa}/{rfc}")]
        Stream InsertContent(string guidempresa, string rfc);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/servicios/tunning/{guidempresa}")]
        Stream GetCompanyStorageState(string guidempresa);

        /// <summary>
        /// It uses the same template as GetCompanyStorageState, so GET and POST on this path are
        /// told apart by method only.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/servicios/tunning/{guidempresa}")]
        Stream ApplyTunningActions(string guidempresa);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/servicios/referencias/perdidas/{guidempresa}/{tipo}")]
        Stream GetLostReferences(string guidempresa, string tipo);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/servicios/validaciones/{guidempresa}")]
        Stream GetValidationRules(string guidempresa);

        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "/addapi/servicios/validaciones/{guidempresa}", RequestFormat = WebMessageFormat.Json)]
        Stream UpdateValidationRules(string guidempresa, InputArrayValidationRule data);

        /// <summary>
        /// Like AddDocument it takes a raw Stream body, with rfc and tipo taken from the path.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/servicios/documentos/validacion/{guidempresa}/{rfc}/{tipo}")]
        Stream ValidateDocument(string guidempresa, string rfc, string tipo, Stream documentcontent);
    }
}

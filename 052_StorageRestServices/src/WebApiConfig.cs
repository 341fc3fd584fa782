/*
 * Implements IWebApiConfig as a pass-through layer. The constructor asks StorageFactory for
 * another IWebApiConfig using a provider key, and all public methods except AddModel and
 * UpdateModel hand their arguments to that instance and return its result unchanged. The layer
 * adds no conversion, error handling or logging of its own, so status codes, response formats and
 * stream handling are decided by the backend. Most operations are scoped by a company GUID string
 * passed straight through.
 */
using System.IO;
using System.Net;
using DSLCommon;
using DSLCommon.Parameters;
using FactoryStorage;
using IStorageRestService;
using System;
using SecurityRestService;
using SecurityRestService.Entities;
using SecurityRestService.ErrorHadler;
using Newtonsoft.Json;
using System.Web;

namespace StorageRestServices {
    public class WebApiConfig : IWebApiConfig {

        /// <summary>
        /// Backend that does the real work; it is created in the constructor and shared by every
        /// method of this instance.
        /// </summary>
        IWebApiConfig storage;

        public WebApiConfig() {
            string provider = "IWCSQL";
            // Construction fails or yields an unusable instance if the factory cannot produce a
            // backend for this key, and every later call depends on it.
            storage = StorageFactory.Instance.CreateFactory<IWebApiConfig>(provider);
        }

        private bool headersVerification() {
            WebHeaderCollection headers = System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest.Headers;

            string idautorizacion = headers.Get("appid");
            string lorlerelitoken = headers.Get("lorlereltoken");
            if ( ! (idautorizacion != null && idautorizacion != "")){
                return false;
            }
            if ( ! (lorlerelitoken != null && lorlerelitoken != "")){
                return false;
            }
            return true;
        }
        public Stream GetTagList(string guidempresa, string tipodocumento)
        {
            return storage.GetTagList(guidempresa, tipodocumento);
        }

        public Stream GetDocumentTypeList(string guidempresa)
        {
            return storage.GetDocumentTypeList(guidempresa);
        }

        /// <summary>
        /// Query, column, paging and rows-per-page values stay strings here; any parsing and range
        /// checks happen in the backend.
        /// </summary>
        public Stream GetDocuments(string guidempresa, string columnas, string queryset, string pag, string rpp, string tipodoc) {
            return storage.GetDocuments(guidempresa, columnas, queryset, pag, rpp, tipodoc);
        }

        public Stream GetDatas(string guidempresa, InputDataDocuments data) {
            return storage.GetDatas(guidempresa, data);
        }

        public Stream GetDatasAssociated(string guidempresa, InputDataAssociated data)
        {
            return storage.GetDatasAssociated(guidempresa, data);
        }

        /// <summary>
        /// The backend's Task is returned without awaiting, so the caller observes its completion
        /// and any exception.
        /// </summary>
        public System.Threading.Tasks.Task<Stream> GetDocumentsFiles(string guidempresa, string guids) {
            return storage.GetDocumentsFiles(guidempresa, guids);
        }

        public Stream GetDocumentOneFile(string guidempresa, string guiddoc) {
            return storage.GetDocumentOneFile(guidempresa, guiddoc);
        }

        /// <summary>
        /// guids is a single string passed on whole; how it is split into document IDs is up to the
        /// backend.
        /// </summary>
        public Stream GetDocumentsZipFile(string guidempresa, string guids) {
            return storage.GetDocumentsZipFile(guidempresa, guids);
        }


        /// <summary>
        /// The incoming content stream is handed over unread, so the backend reads it.
        /// </summary>
        public Stream AddDocument(string guidempresa, string tipodocumento, Stream documentcontent) {
            return storage.AddDocument(guidempresa, tipodocumento, documentcontent);
        }


        public Stream UpdateDocument(string guidempresa, string guiddoc, string tipodocumento, Stream datatoupdate) {
            return storage.UpdateDocument(guidempresa, guiddoc, tipodocumento, datatoupdate);
        }


        public Stream DeleteDocument(string guidempresa, string guiddoc) {
            return storage.DeleteDocument(guidempresa, guiddoc);
        }


        public Stream GetReference(string guidempresa, string guiddoc) {
            return storage.GetReference(guidempresa, guiddoc);
        }


        public Stream UpdateReference(string guidempresa, InputArrayReference datatoupdate) {
            return storage.UpdateReference(guidempresa, datatoupdate);
        }


        public Stream DeleteReference(string guidempresa, string guiddoc, string guids) {
            return storage.DeleteReference(guidempresa, guiddoc, guids);
        }


        /// <summary>
        /// Callers get NotSupportedException at once and the backend is never reached.
        /// </summary>
        public string AddModel(string guidempresa, string tipodocumento, string documentdata) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Also throws NotSupportedException, as AddModel does.
        /// </summary>
        public string UpdateModel(string guidempresa, string tipodocumento, string documentdata) {
            throw new NotSupportedException();
        }

        public Stream CreateCompany(InputDataCompany dataempresa) {
            return storage.CreateCompany(dataempresa);
        }

        public Stream DeleteCompany(string guidempresa) {
            return storage.DeleteCompany(guidempresa);
        }

        public Stream RestoreCompany(string guidempresa, InputDataRestore datatorestore) {
            return storage.RestoreCompany(guidempresa, datatorestore);
        }

        public Stream BackupCompany(string guidempresa, InputDataBackup datatobackup) {
            return storage.BackupCompany(guidempresa, datatobackup);
        }

        /// <summary>
        /// Only the target company GUID travels as a separate argument; the other companies come
        /// inside datatomerge.
        /// </summary>
        public Stream MergeCompanies(string guidempresa, InputMergeCompanies datatomerge) {
            return storage.MergeCompanies(guidempresa, datatomerge);
        }

        public Stream GetBackupType(string guidempresa, string backupname) {
            return storage.GetBackupType(guidempresa, backupname);
        }


        public Stream UnzipBackup(string guidempresa, string backupname) {
            return storage.UnzipBackup(guidempresa, backupname);
        }

        public Stream ValidateSchemaCompany(string guidempresa) {
            return storage.ValidateSchemaCompany(guidempresa);
        }

        /// <summary>
        /// Keyed by database name rather than company GUID, unlike the neighbouring schema
        /// operations.
        /// </summary>
        public Stream BDValidationsLog(string dbname) {
            return storage.BDValidationsLog(dbname);
        }

        public Stream UpdateSchemaCompany(string guidempresa, InputDataSchema data) {
            return storage.UpdateSchemaCompany(guidempresa, data);
        }

        /// <summary>
        /// Takes no company GUID, so the backend must find the target in optionaldata.
        /// </summary>
        public Stream MigrateData(InputDataMigrate optionaldata) {
            return storage.MigrateData(optionaldata);
        }

        /// <summary>
        /// Cancelling needs both the company and the process GUID, while GetPercentage below needs
        /// only the process GUID.
        /// </summary>
        public Stream CancelMigrate(string guidempresa, string guidprocess) {
            return storage.CancelMigrate(guidempresa, guidprocess);
        }

        public Stream GetPercentage(string guidprocess)
        {
            return storage.GetPercentage(guidprocess);
        }

        /// <summary>
        /// Every filter (process type, company name, version) goes through as a raw string, with no
        /// validation here.
        /// </summary>
        public Stream GetProcessLog(string guidempresa, string processtype, string razonsocial, string version) {
            return storage.GetProcessLog(guidempresa, processtype, razonsocial, version);
        }

        public Stream UpdateMetadata(string guidempresa, string guiddoc, InputArrayMetadata datatoupdate) {
            return storage.UpdateMetadata(guidempresa, guiddoc, datatoupdate);
        }


        public Stream UpdateListMetadata(string guidempresa, InputListMetadata datatoupdate) {
            return storage.UpdateListMetadata(guidempresa, datatoupdate);
        }

        public Stream GetStorageInfo(string guidempresa) {
            return storage.GetStorageInfo(guidempresa);
        }


        public Stream GetMigrationSummary(string guidempresa, string guidprocess) {
            return storage.GetMigrationSummary(guidempresa, guidprocess);
        }


        public Stream GetExclusiveProcess(string guidempresa) {
            return storage.GetExclusiveProcess(guidempresa);
        }


        /// <summary>
        /// Takes no arguments and is not scoped to a company; it acts on the shared database set up
        /// by the backend.
        /// </summary>
        public Stream InstallCommonDB() {
            return storage.InstallCommonDB();
        }


        public Stream InsertContent(string guidempresa, string rfc) {
            return storage.InsertContent(guidempresa, rfc);
        }

        public Stream GetCompanyStorageState(string guidempresa) {
            return storage.GetCompanyStorageState(guidempresa);
        }

        public Stream ApplyTunningActions(string guidempresa) {
            return storage.ApplyTunningActions(guidempresa);
        }

        public Stream GetLostReferences(string guidempresa, string tipo) {
            return storage.GetLostReferences(guidempresa, tipo);
        }

        public Stream GetValidationRules(string guidempresa) {
            return storage.GetValidationRules(guidempresa);
        }

        public Stream UpdateValidationRules(string guidempresa, InputArrayValidationRule data) {
            return storage.UpdateValidationRules(guidempresa, data);
        }

        /// <summary>
        /// The document stream is passed on unread together with rfc and tipo, and the backend
        /// decides how to validate it.
        /// </summary>
        public Stream ValidateDocument(string guidempresa, string rfc, string tipo, Stream documentcontent) {
            return storage.ValidateDocument(guidempresa, rfc, tipo, documentcontent);
        }
    }
}

/*
 * Turns entity objects into SQL Server stored-procedure calls for create, update and delete. Each
 * public method switches on the full runtime type name of its argument and reads the procedure
 * name from appSettings. It then builds a list of SqlParameter objects and hands them to the
 * shared DataContext, together with a database selector: "DB_Directory", "MASTER", an empty string
 * or DatabaseType.OTHER. Callers learn the outcome only through the base class's
 * OnStoredProcSuccess and OnStoredProcFail handlers. Every exception raised inside the try blocks
 * is caught and passed to the fail handler, never rethrown.
 */
using Newtonsoft.Json;
using SaciEntities;
using SaciEntities.Sessions.Etc;
using SQLStorage.Repository.SQLQM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Configuration;
using DigitalStorageRepository.Parameters.Document;
using System.Data;
using DigitalStorageRepository.Parameters.StoredProc;
using DSLCommon.Entities;
using DSLCommon;
using StorageBaseEntities;
using System.IO;
using DigitalStorage.SQL.QM.Paramerters;
using DigitalStorage.SQL.QM;
using BackupStorage;

namespace SQLStorage.Repository.StoredProc
{
    /// <summary>
    /// Overrides the base repository's Create, Update and Delete. Each one dispatches on the
    /// argument's type name, so adding a new entity kind means adding a case whose string matches
    /// GetType().ToString() exactly.
    /// </summary>
    public class StoredProcOperations : DigitalStorageRepository.StoredProc.StoredProcOperations
    {
        /// <summary>
        /// One DataContext serves every call made through this instance. It carries the company
        /// GUID set in the constructor, so all procedures run in that company's context.
        /// </summary>
        private DataContext _dataContext;

        /// <summary>
        /// GuidEmpresa defaults to an empty string and is assigned before any method can use the
        /// context.
        /// </summary>
        public StoredProcOperations(String GuidEmpresa = "")
        {
            _dataContext = new SQLStorage.Repository.SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        /// <summary>
        /// Dispatch uses the runtime type, not T. A subclass instance or a List of any element type
        /// other than object matches no case, and the method then reports success without touching
        /// the database.
        /// </summary>
        public override void Create<T>(T parameter)
        {
            // Stays empty except in the two certificate cases, and is then handed to the success
            // event.
            string result = string.Empty;
            List<IDataParameter> parameters = new List<IDataParameter>();
            string storedProcedure = string.Empty;

            try
            {
                #region Create
                // The type name includes its namespace. Renaming or moving one of these classes
                // silently makes its case unreachable.
                switch (parameter.GetType().ToString())
                {
                    #region case "StorageBaseEntities.DocumentPublicCertificate":
                    case "StorageBaseEntities.DocumentPublicCertificate":
                        // Obtiene el storedProc del Web.Config
                        storedProcedure = System.Configuration.ConfigurationManager.AppSettings["Certificate.InsUpd"].ToString();

                        var publicCer = parameter as StorageBaseEntities.DocumentPublicCertificate;

                        // The stored values come from the validation response's parsed
                        // certificate, not from fields on the entity. Any exception thrown during
                        // validation skips the insert and goes to the fail handler.
                        ValidatePublicCerResponse response = publicCer.ValidateDocument();

                        CertificateInfo infCer = response.CertificadoPublico.CertificateInf;
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@GuidDocument", publicCer.GuidDocument));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@LlavePublica", response.CertificadoPublico.LlavePublica));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@NumeroSerie", infCer.SerialNumber));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@FechaInicial", infCer.NotBefore));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@FechaFinal", infCer.NotAfter));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@SubjectName", infCer.SubjectName));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@IssuerName", infCer.IssuerName));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@IsTesting", infCer.IsTestingCertificate));

                        // The serial number becomes the result only after the procedure returns.
                        // If ExecuteStoredProc throws, result stays empty and the fail handler
                        // runs instead.
                        _dataContext.ExecuteStoredProc(storedProcedure, parameters, "DB_Directory");
                        result = infCer.SerialNumber;

                        break;
                    #endregion

                    case "DSLCommon.Certificado":

                        // Obtiene el storedProc del Web.Config
                        storedProcedure = System.Configuration.ConfigurationManager.AppSettings["PrivateCertificate.InsUpd"].ToString();

                        var privateCer = parameter as DSLCommon.Certificado;
                        // new Guid(string) throws if GuidCertificate is not a well-formed GUID
                        // string. That exception ends in OnStoredProcFail before any database
                        // call.
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@GuidDocument", new Guid(privateCer.CertificateInf.GuidCertificate)));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@LlavePublica", privateCer.LlavePublica));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@LlavePrivada", privateCer.LlavePrivada));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@NumeroSerie", privateCer.CertificateInf.SerialNumber));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@FechaInicial", privateCer.CertificateInf.NotBefore));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@FechaFinal", privateCer.CertificateInf.NotAfter));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@SubjectName", privateCer.CertificateInf.SubjectName));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@IssuerName", privateCer.CertificateInf.IssuerName));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@ActualCSDStatus", privateCer.CertificateInf.ActualCSDStatus));
                        // This case sends IsTesting as the text "true" or "false", while the
                        // public-certificate case passes the raw property value.
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@IsTesting", (privateCer.CertificateInf.IsTestingCertificate == true ? "true" : "false")));

                        // Unlike the public-certificate case, the result here is whatever string
                        // ExecuteStoredProc returns, and the database selector is empty.
                        result = _dataContext.ExecuteStoredProc(storedProcedure, parameters, "");

                        break;

                    // A bare string is taken as XML content and sent whole as @pXmlFile. It uses
                    // the same "Document.InsUpd" setting as the Metadata case below, but with a
                    // different parameter set.
                    case "System.String":

                        // Obtiene el storedProc del Web.Config
                        storedProcedure = System.Configuration.ConfigurationManager.AppSettings["Document.InsUpd"].ToString();

                        var xmlFile = parameter as string;
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@pXmlFile", xmlFile));

                        _dataContext.ExecuteStoredProc(storedProcedure, parameters, "");
                        break;

                    #region "DSLCommon.Metadata":

                    case "DSLCommon.Metadata":

                        //// Obtiene el storedProc del Web.Config
                        storedProcedure = System.Configuration.ConfigurationManager.AppSettings["Document.InsUpd"].ToString();

                        var document = parameter as DSLCommon.Metadata;
                        // Only Type, Path, Hash, Status, MetadataApp, Reference, TimeStamp and
                        // GuidDocument come from the entity. Every other parameter is sent as an
                        // empty string.
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Type", document.Type));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Path", document.Path));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Hash", document.Hash));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Status", document.Status));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplicationType", document.MetadataApp));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@MetadataEstatusApp", ""));
                        // MetadataApp is sent both as @ApplicationType and as @UserResponsibleApp,
                        // and Type is sent both as @Type and as @Type_Ext.
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@UserResponsibleApp", document.MetadataApp));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@ReferenceApp", document.Reference));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@NotesApp", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@TimeStamp", document.TimeStamp));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@ProcessApp", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@NoPaymentStatusapp", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@ClaveDescripcion", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@SourceFile", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Type_Otro", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Type_Ext", document.Type));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@IdTipoDocumento", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@StartPeriodDate", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@EndPeriodDate", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Period", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Year", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@TotalPayRoll", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@SalaryType", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@EmisionDate", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Guid", document.GuidDocument));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@AggregationType", ""));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Comment", ""));

                        _dataContext.ExecuteStoredProc(storedProcedure, parameters, "");

                        break;
                    #endregion

                    #region case "StorageBaseEntities.IndexSecurityMember":

                    case "StorageBaseEntities.IndexSecurityMember":

                        //// Obtiene el storedProc del Web.Config
                        storedProcedure = System.Configuration.ConfigurationManager.AppSettings["IndexSecurityMember.Ins"].ToString();

                        // The owner comes from member.guid and the company from index.
                        var indexSecurityMember = parameter as StorageBaseEntities.IndexSecurityMember;
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@GuidOwner", indexSecurityMember.member.guid));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@GuidCompany", indexSecurityMember.index));
                        // The enums are sent by name through ToString, not by numeric value, so
                        // renaming an enum member changes the stored text.
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplicationType", indexSecurityMember.application.ToString()));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberType", indexSecurityMember.member.type.ToString()));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Read", indexSecurityMember.read));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Write", indexSecurityMember.write));

                        _dataContext.ExecuteStoredProc(storedProcedure, parameters, "DB_Directory");

                        break;
                    #endregion

                    #region case "System.Collections.Generic.List`1[System.Object]":

                    // This is the runtime name of List<object>. The list is expected to hold an
                    // IndexMetadata first and an ObSession last.
                    case "System.Collections.Generic.List`1[System.Object]":

                        // Obtiene el storedProc del Web.Config
                        storedProcedure = System.Configuration.ConfigurationManager.AppSettings["IndexMetadata.Ins"].ToString();

                        var Param = parameter as List<object>;
                        IndexMetadata indexMet = null;
                        SaciEntities.Sessions.Etc.ObSession observion = null;

                        // An empty list runs no procedure, but the success event is still raised
                        // after the switch.
                        if (Param.Any())
                        {
                            // 'as' yields null when an element has the wrong type. With a
                            // one-element list, first and last are the same object, so one of the
                            // two casts is null. The dereferences below then throw a
                            // NullReferenceException, which the fail handler receives.
                            indexMet = Param.FirstOrDefault() as IndexMetadata;
                            observion = Param.LastOrDefault() as ObSession;

                            // The four database names are built from the company guid. For guid G
                            // they are document_G_metadata, document_G_content, other_G_metadata
                            // and other_G_content. Update builds the same patterns inline, so both
                            // places must change together.
                            string metadataScheme = String.Format("document_{0}_metadata", indexMet.guid);
                            string contentScheme = String.Format("document_{0}_content", indexMet.guid);
                            string otherMetadataScheme = String.Format("other_{0}_metadata", indexMet.guid);
                            string otherContentScheme = String.Format("other_{0}_content", indexMet.guid);

                            parameters.Add(new System.Data.SqlClient.SqlParameter("@GuidCompany", indexMet.guid));
                            parameters.Add(new System.Data.SqlClient.SqlParameter("@Version", indexMet.version));
                            parameters.Add(new System.Data.SqlClient.SqlParameter("@NombreEmpresa", observion.Company));
                            parameters.Add(new System.Data.SqlClient.SqlParameter("@DB_DocumentsMetadata", metadataScheme));
                            parameters.Add(new System.Data.SqlClient.SqlParameter("@DB_DocumentsContent", contentScheme));
                            parameters.Add(new System.Data.SqlClient.SqlParameter("@DB_OthersMetadata", otherMetadataScheme));
                            parameters.Add(new System.Data.SqlClient.SqlParameter("@DB_OthersContent", otherContentScheme));
                            parameters.Add(new System.Data.SqlClient.SqlParameter("@Syncronized", indexMet.synchronized));
                            parameters.Add(new System.Data.SqlClient.SqlParameter("@Accesibility", indexMet.accessibility));
                            parameters.Add(new System.Data.SqlClient.SqlParameter("@TimeStamp", indexMet.timeStamp));
                            parameters.Add(new System.Data.SqlClient.SqlParameter("@Alias", indexMet.alias));
                            // RFC is stored empty at creation. Update's IndexSecurityMember case
                            // fills it in later through the same "IndexMetadata.Ins" setting.
                            parameters.Add(new System.Data.SqlClient.SqlParameter("@RFC", ""));
                            parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyPath", observion.CompanyPath));
                            parameters.Add(new System.Data.SqlClient.SqlParameter("@GuidOwner", observion.Guid));

                            _dataContext.ExecuteStoredProc(storedProcedure, parameters, "DB_Directory");
                        }

                        break;

                    #endregion

                    #region case "System.Guid":
                    // A company Guid creates that company's schema through a procedure run on
                    // "MASTER". Database and log size limits come from the MaxSizeDB and
                    // MaxSizeLogDB settings.
                    case "System.Guid":

                        // Obtiene el storedProc del Web.Config
                        storedProcedure = System.Configuration.ConfigurationManager.AppSettings["StoredProcCreateSchema"].ToString();
                        // Convert.ToInt32 throws on a non-numeric setting, and a missing key makes
                        // ToString throw. Either way the procedure is not run and the fail handler
                        // gets the exception.
                        int maxSizeDB = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeDB"].ToString());
                        int maxSizeLogDB = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeLogDB"].ToString());

                        T paramGuidCompany = parameter;
                        // The Guid is sent as its string form. Update's IndexMetadata case passes
                        // its guid value directly for the same parameter.
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@GuidCompany", paramGuidCompany.ToString()));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@MaxSizeDBMB", maxSizeDB));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@MaxSizeLogDB", maxSizeLogDB));
                        // The second argument is a SqlDbType, so the SqlParameter(string,
                        // SqlDbType) constructor is chosen. This declares a BigInt parameter
                        // without assigning it a value here.
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@TotalDocs", SqlDbType.BigInt));

                        _dataContext.ExecuteStoredProc(storedProcedure, parameters, "MASTER");

                        break;
                    #endregion

                    #region case "DSLCommon.Entities.DocumentRefGeneric":
                    case "DSLCommon.Entities.DocumentRefGeneric":

                        // The setting is read before the cast. A missing "Reference.InsUpd" key
                        // therefore fails the call even when the argument itself is valid.
                        storedProcedure = System.Configuration.ConfigurationManager.AppSettings["Reference.InsUpd"].ToString();

                        DocumentRefGeneric documentRef = parameter as DocumentRefGeneric;
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Guid_Relacionado", documentRef.guidRelacionado));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Guid_Pertenece", documentRef.guidPertence));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@ApplicationType", documentRef.applicationType));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Comment", documentRef.comment));
                        // The timestamp is the server's local time at the moment of the call, not
                        // a value carried by the reference object.
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@TimeStamp", DateTime.Now));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@ForceExp", documentRef.forceSetReference));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@TypeExpForce", documentRef.forceTypeExp));

                        // This case picks its database with the DatabaseType.OTHER value instead
                        // of a string name like the other cases.
                        _dataContext.ExecuteStoredProc(storedProcedure, parameters, DatabaseType.OTHER);

                        break;
                    #endregion
                }
                #endregion

                // Raised once the switch completes, whether or not any case matched. Listeners
                // cannot tell an unhandled type from a successful insert.
                OnStoredProcSuccess(this, new DigitalStorageRepository.StoredProc.StoredProcSuccessEventArgs()
                {
                    ExecutionResult = result
                });
            }
            catch (Exception e)
            {
                // Missing settings, invalid casts, validation errors and database errors all end
                // here. Callers must subscribe to the fail event, because nothing propagates to
                // them.
                OnStoredProcFail(this, new DigitalStorageRepository.StoredProc.StoredProcFailEventArgs()
                {
                    StoredProcException = e
                });
            }
        }

        /// <summary>
        /// Same dispatch and event pattern as Create, with only two handled types; every other type
        /// reports success without running anything.
        /// </summary>
        public override void Update<T>(T parameter)
        {
            string result = string.Empty;
            List<IDataParameter> parameters = new List<IDataParameter>();
            string storedProcedure = string.Empty;

            try
            {
                #region Update
                switch (parameter.GetType().ToString())
                {
                    // Runs two procedures in sequence: the directory upsert, then the schema
                    // procedure on MASTER. If the first throws, the second never runs. If the
                    // second throws, this code does not undo the first.
                    case "StorageBaseEntities.IndexMetadata":

                        storedProcedure = System.Configuration.ConfigurationManager.AppSettings["IndexMetadata.Ins"].ToString();

                        var param = parameter as StorageBaseEntities.IndexMetadata;
                        // @Syncronized receives the current local time as a "yyyy-MM-dd HH:mm:ss"
                        // string with a 24-hour clock, not the entity's own synchronized value.
                        DateTime date = DateTime.Now;
                        string format = "yyyy-MM-dd HH:mm:ss";
                        string sDateValue = date.ToString(format);

                        parameters.Add(new System.Data.SqlClient.SqlParameter("@GuidCompany", param.guid));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Version", param.version));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Syncronized", sDateValue));
                        // Here accessibility is sent as its ToString text, whereas Create passes
                        // the property value unconverted.
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Accesibility", param.accessibility.ToString()));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@Alias", param.alias));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@TimeStamp", param.timeStamp));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@DB_DocumentsMetadata", string.Format("document_{0}_metadata", param.guid)));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@DB_DocumentsContent", string.Format("document_{0}_content", param.guid)));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@DB_OthersMetadata", string.Format("other_{0}_metadata", param.guid)));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@DB_OthersContent", string.Format("other_{0}_content", param.guid)));

                        _dataContext.ExecuteStoredProc(storedProcedure, parameters, "DB_Directory");

                        //StoredProc del esquema de la empresa
                        storedProcedure = System.Configuration.ConfigurationManager.AppSettings["StoredProcCreateSchema"];
                        int maxSizeDB = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeDB"].ToString());
                        int maxSizeLogDB = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeLogDB"].ToString());

                        // A fresh list holds only the schema procedure's parameters, so the
                        // directory parameters built above are not sent with it.
                        var parametersDB = new List<IDataParameter>();
                        parametersDB.Add(new System.Data.SqlClient.SqlParameter("@GuidCompany", param.guid));
                        parametersDB.Add(new System.Data.SqlClient.SqlParameter("@MaxSizeDBMB", maxSizeDB));
                        parametersDB.Add(new System.Data.SqlClient.SqlParameter("@MaxSizeLogDB", maxSizeLogDB));
                        parametersDB.Add(new System.Data.SqlClient.SqlParameter("@TotalDocs", SqlDbType.BigInt));

                        _dataContext.ExecuteStoredProc(storedProcedure, parametersDB, "MASTER");


                        break;

                    #region case "StorageBaseEntities.IndexSecurityMember":

                    // A security member here does not touch the member tables. It writes the
                    // member's RFC onto the company's directory row through the
                    // "IndexMetadata.Ins" procedure.
                    case "StorageBaseEntities.IndexSecurityMember":

                        // Obtiene el storedProc del Web.Config
                        storedProcedure = System.Configuration.ConfigurationManager.AppSettings["IndexMetadata.Ins"].ToString();

                        //Obtiene el RFC que viene en un arreglo de memberTag
                        var indexSecurityMember = parameter as StorageBaseEntities.IndexSecurityMember;
                        // Count() throws ArgumentNullException if MemberTags is null, and that
                        // exception reaches the fail handler. An empty tag list runs nothing and
                        // still reports success.
                        if (indexSecurityMember.member.MemberTags.Count() > 0)
                        {
                            // Takes the text of the first tag typed RFC. If no tag matches, or the
                            // matching tag's text is null, rfc is null and the update is skipped.
                            var rfc = indexSecurityMember.member.MemberTags.Where(x => x.type == StorageBaseEntities.MemberTagType.RFC).Select(j => j.text).FirstOrDefault();
                            if (rfc != null)
                            {
                                parameters.Add(new System.Data.SqlClient.SqlParameter("@GuidCompany", indexSecurityMember.index));
                                parameters.Add(new System.Data.SqlClient.SqlParameter("@RFC", rfc));

                                // Only @GuidCompany and @RFC are sent, so every other column the
                                // procedure accepts receives whatever defaults it declares.
                                _dataContext.ExecuteStoredProc(storedProcedure, parameters, "DB_Directory");
                            }
                        }
                        break;
                    #endregion
                }
                #endregion

                // result is never assigned in Update, so the success event always carries an empty
                // string.
                OnStoredProcSuccess(this, new DigitalStorageRepository.StoredProc.StoredProcSuccessEventArgs()
                {
                    ExecutionResult = result
                });
            }
            catch (Exception e)
            {
                OnStoredProcFail(this, new DigitalStorageRepository.StoredProc.StoredProcFailEventArgs()
                {
                    StoredProcException = e
                });
            }
        }

        /// <summary>
        /// Unlike Create and Update, the switch only chooses the procedure, parameters and
        /// database. A single ExecuteStoredProc call after the switch does the work.
        /// </summary>
        public override void Delete<T>(T parameter)
        {
            List<IDataParameter> parameters = new List<IDataParameter>();
            string storeProcedure = string.Empty;
            string result = string.Empty;
            // Stays empty unless a case sets it. The DocumentRefParameter case leaves it empty.
            string db = string.Empty;

            try
            {
                switch (parameter.GetType().ToString())
                {
                    case "DigitalStorageRepository.Parameters.Document.DocumentRefParameter":

                        storeProcedure = System.Configuration.ConfigurationManager.AppSettings["Reference.Delete"].ToString();

                        DocumentRefParameter param = parameter as DocumentRefParameter;
                        // The document being unlinked goes in @pGuidDocument, and GuidPertenece
                        // supplies @RelatedGuidDocuments.
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@pGuidDocument", param.GuidDocumento));
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@RelatedGuidDocuments", param.GuidPertenece));

                        break;

                    case "System.String":

                        // A string argument is treated as a company guid, and its directory entry
                        // is deleted in DB_Directory.
                        storeProcedure = System.Configuration.ConfigurationManager.AppSettings["Index.Delete"].ToString();
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@GuidCompany", parameter.ToString()));
                        db = "DB_Directory";
                        break;

                    case "StorageBaseEntities.IndexSecurityMember":

                        storeProcedure = System.Configuration.ConfigurationManager.AppSettings["SecurityMember.Delete"].ToString();

                        StorageBaseEntities.IndexSecurityMember param1 = parameter as StorageBaseEntities.IndexSecurityMember;
                        // Only the member's guid is sent. The index and application on the object
                        // do not narrow the deletion as far as these parameters go.
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@GuidOwner", param1.member.guid));

                        db = "DB_Directory";
                        break;

                    case "DigitalStorageRepository.Parameters.StoredProc.DeleteDocumentCFDIParameter":

                        storeProcedure = System.Configuration.ConfigurationManager.AppSettings["DocumentoCFDI.Delete"].ToString();

                        DigitalStorageRepository.Parameters.StoredProc.DeleteDocumentCFDIParameter param2 = parameter as DigitalStorageRepository.Parameters.StoredProc.DeleteDocumentCFDIParameter;
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@puGuidDocument", param2.GuidDocumento));
                        // The int 1 selects the SqlParameter(string, object) constructor, because
                        // only a constant 0 converts implicitly to SqlDbType. The value 1 is
                        // therefore actually sent.
                        parameters.Add(new System.Data.SqlClient.SqlParameter("@pbDeleteDocument", 1));
                        db = "";
                        break;
                }

                // Runs whichever procedure the matched case chose, with the parameters and
                // database it set.
                _dataContext.ExecuteStoredProc(storeProcedure, parameters, db);

                // No case assigns result, so a successful delete always reports an empty execution
                // result.
                OnStoredProcSuccess(this, new DigitalStorageRepository.StoredProc.StoredProcSuccessEventArgs()
                {
                    ExecutionResult = result
                });
            }
            catch (Exception ex)
            {
                // Errors from configuration lookups, casts and the database call all arrive here
                // instead of reaching the caller.
                OnStoredProcFail(this, new DigitalStorageRepository.StoredProc.StoredProcFailEventArgs()
                {
                    StoredProcException = ex
                });
            }
        }
    }
}

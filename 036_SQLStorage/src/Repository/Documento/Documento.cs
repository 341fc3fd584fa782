/*
 * Saves a document by handing its XML content to the stored procedure named by the spAddDocumento
 * setting. Add normalises the document type and uses it to choose the database category: CFD and
 * CFDI go to DOCUMENT, everything else to OTHER. Both bit flags are sent as 0.
 */
using DigitalStorageRepository.Document;
using SQLStorage.Repository.SQLQM;
using SQLStorage.Repository.Parameters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using DigitalStorageRepository.Parameters.Document;
using System.Xml.XPath;
using SaciLog;
using DigitalStorageRepository.Parameters;

namespace SQLStorage.Repository.Documento
{
    public class Documento : DigitalStorageRepository.Document.Documento
    {
        SQLQM.DataContext _dataContext;

        /// <summary>
        /// Set by each Add call before use, so it holds the category of the last document added.
        /// </summary>
        SQLQM.DatabaseType dbType;

        public Documento(string GuidEmpresa = "")
        {
            _dataContext = new SQLQM.DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        public override void Add<TParameter>(TParameter parametros)
        {
            DSLCommon.Documento documento = parametros as DSLCommon.Documento;

            string XmlFile = documento.FileContent.Replace("'", "");

            string SP = ConfigurationManager.AppSettings["spAddDocumento"];

            // Trimming and upper-casing change the caller's object too; a null Type throws here.
            // Example: " cfdi " becomes "CFDI" and is routed to DOCUMENT.
            documento.Type = documento.Type.Trim();
            documento.Type = documento.Type.ToUpper();
            if (documento.Type == "CFD" || documento.Type == "CFDI")
            {
                dbType = SQLQM.DatabaseType.DOCUMENT;
            }
            else
            {
                dbType = SQLQM.DatabaseType.OTHER;
            }

            // Both flags are typed as SQL bit and always sent as 0 from this method.
            SqlParameter pDeleteDocument = new SqlParameter("@pDeleteDocument", SqlDbType.Bit);
            pDeleteDocument.Value = 0;
            SqlParameter pSobreEscribe = new SqlParameter("@pSobreEscribe", SqlDbType.Bit);
            pSobreEscribe.Value = 0;
            List<IDataParameter> lstParams = new List<IDataParameter>();
            lstParams.Add(new SqlParameter("@pXmlFile", documento.FileContent));
            lstParams.Add(pDeleteDocument);
            lstParams.Add(pSobreEscribe);


            string result = _dataContext.ExecuteStoredProc(SP, lstParams, dbType);

        }

        public override DSLCommon.Documento GetResult<TParameter>(TParameter parametros)
        {
            throw new NotImplementedException();
        }

        public override IEnumerable<DSLCommon.Documento> GetResults<TParameter>(TParameter parametros)
        {
            throw new NotImplementedException();
        }     
    }
}

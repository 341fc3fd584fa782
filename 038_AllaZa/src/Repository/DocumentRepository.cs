/*
 * Runs document queries for one company through the gp query helper. The GetDocuments overloads
 * pass a caller-built query straight through, optionally with a database type, an associated GUID
 * and paging, and return the total row count through totalReg. The lookup methods build a
 * JSON-style query from a document GUID, with ATTR listing the columns and COND matching the GUID
 * column. They return an empty result when the GUID is rejected or no row matches.
 */
using DSLCommon.ErrorHandling;
using AllaZa.Repository.Parameters;
using AllaZa.SQLQM;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace AllaZa.Repository
{
    public class DocumentRepository : RepositoryBase
    {
        public DocumentRepository(string GuidEmpresa)
            : base(GuidEmpresa)
        {
        }

        /// <summary>
        /// The query text is passed unchanged, with an empty second argument.
        /// </summary>
        public DataTable GetDocuments(string query)
        {
            DataTable dtDocuments = new DataTable();
            dtDocuments = gp.GetDataQuery(query, string.Empty);
            return dtDocuments;
        }

        /// <summary>
        /// pag and rpp are forwarded unchanged for paging; totalReg ends up holding the count the
        /// helper reports.
        /// </summary>
        public DataTable GetDocuments(string query, DatabaseType dbType, int pag, int rpp, out int totalReg)
        {
            DataTable dtDocuments = new DataTable();
            totalReg = 0;
            dtDocuments = gp.GetDataQuery(query, dbType, pag, rpp, out totalReg);
            return dtDocuments;
        }
        public DataTable GetDocuments(string query, DatabaseType dbType, string guidAssociated, int pag, int rpp, out int totalReg)
        {
            DataTable dtDocuments = new DataTable();
            totalReg = 0;
            dtDocuments = gp.GetDataQuery(query, dbType, guidAssociated, pag, rpp, out totalReg);
            return dtDocuments;
        }

        /// <summary>
        /// Returns UUID and Type of the first matching document as two field/value pairs, or an
        /// empty list when nothing matches.
        /// </summary>
        public List<OutPutParameter> DeletedOutPutValues(string guidDoc)
        {
            List<OutPutParameter> lstOutPutParameter = new List<OutPutParameter>();
            DataTable dtDocuments = new DataTable();
            // The document GUID is concatenated into the JSON query text, so identifiers with quote
            // characters are treated as not found.
            if (!IsSafeQueryValue(guidDoc))
                return lstOutPutParameter;
            string  queryDocument = @"{'ATTR':['GuidDocument','UUID','Type'],
                                'COND':[{'C':'GuidDocument','V':['" + guidDoc + @"'],'O':0}]}";

            dtDocuments = gp.GetDataQuery(queryDocument, string.Empty);

            if (dtDocuments.Rows.Count > 0) 
            {
                lstOutPutParameter.Add(new OutPutParameter() { Field = "UUID", Value = dtDocuments.Rows[0]["UUID"] });
                lstOutPutParameter.Add(new OutPutParameter() { Field = "Type", Value = dtDocuments.Rows[0]["Type"] });
            }
            return lstOutPutParameter;

        }
        public DataTable GetReference(string guiddoc)
        {
            DataTable dtDocuments = new DataTable();
            if (!IsSafeQueryValue(guiddoc))
                return dtDocuments;
            // Selects relation rows whose Guid_Exp equals the given GUID; the table is empty when
            // the GUID is rejected.
            string queryDocument = @"{'ATTR':['Guid_Rel','Guid_Exp','Type_Exp','ApplicationType_Exp','TimeStamp_Exp','Comment_Exp'],
                                'COND':[{'C':'Guid_Exp','V':['"+guiddoc+ @"'],'O':0}]}";

            dtDocuments = gp.GetDataQuery(queryDocument, string.Empty);
           
            return dtDocuments;

        }

        /// <summary>
        /// Field and Value stay unset unless a matching document is found.
        /// </summary>
        public OutPutParameter GetDocumentType(string guidDoc) 
        {
            OutPutParameter outputType = new OutPutParameter();
            DataTable dtDocuments = new DataTable();
            if (!IsSafeQueryValue(guidDoc))
                return outputType;
            string queryDocument = @"{'ATTR':['GuidDocument','Type'],
                                'COND':[{'C':'GuidDocument','V':['" + guidDoc + @"'],'O':0}]}";

            dtDocuments = gp.GetDataQuery(queryDocument, string.Empty);

            if (dtDocuments.Rows.Count > 0)
            {
                outputType.Field = "Type";
                outputType.Value = dtDocuments.Rows[0]["Type"];
            }

            return outputType;

        }

        /// <summary>
        /// Null passes because concatenating null into the query yields an empty value; only single
        /// quote, double quote and backslash are rejected.
        /// </summary>
        private static bool IsSafeQueryValue(string value)
        {
            return value == null || value.IndexOfAny(new[] { '\'', '"', '\\' }) < 0;
        }
       

    } //Class
}//Namespace

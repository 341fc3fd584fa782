/*
 * Holds one row of the AutomatedDownloadCompanies table in public fields and fills them from a
 * DataRow returned by a select. The caller passes the list of column names it selected.
 * setValuesFromRow walks that list and copies only the named columns, so fields not in the list
 * keep their previous values. A list starting with "*" is first expanded in place to the full
 * column list. NULL columns become empty strings, 0 or a zero-tick DateTime instead of nulls.
 */
using System.Collections.Generic;

namespace DBManager.Utils
{
    using System;
    using System.Data;

    public class AutomatedDownloadCompaniesTableDTO
    {
        public string GuidDSL;
        public string RFC;
        /// <summary>
        /// Filled from the InstanceId column; the different capitalisation of the field name does
        /// not affect the mapping.
        /// </summary>
        public string InstanceID;
        public string RefreshToken;
        public string ClientSecret;
        public string ClientId;
        public string ServiceId;
        public string IdToken;
        public string LicToken;
        public string GrantType;
        public string Scope;
        public string RedirectUri;
        public string Certificate;
        public string CertificateKey;
        public string CertificatePassword;

        public string ApplicationId;        
        public int Periodicity;
        public int ActiveFlag;
        public string RequestType;
        /// <summary>
        /// Both dates are DateTime.MinValue (zero ticks) when their column is NULL, so a zero-tick
        /// value means unset rather than a real date.
        /// </summary>
        public DateTime TimeStamp;
        public DateTime LastRequestDate;

        /// <summary>
        /// Set all the fields which corresponding to the columns within the 
        /// AutomatedDownloadCompanies Table
        /// </summary>
        /// <param name="fields"></param>
        private void setAllFields(ref List<string> fields)
        {
            // Remove the wildcard from list
            fields.Remove("*");

            // When "*" is expanded, the list loses its first "*" and these column names are
            // appended at the end. The list object belongs to the caller, so the caller still
            // holds the expanded list after setValuesFromRow returns.
            fields.Add("GuidDSL");
            fields.Add("RFC");
            fields.Add("TimeStamp");
            fields.Add("Periodicity");
            fields.Add("LastRequestDate");
            fields.Add("ActiveFlag");
            fields.Add("InstanceId");
            fields.Add("RefreshToken");
            fields.Add("ClientSecret");
            fields.Add("ClientId");
            fields.Add("ServiceId");
            fields.Add("IdToken");
            fields.Add("LicToken");
            fields.Add("GrantType");
            fields.Add("Scope");
            fields.Add("RedirectUri");
            fields.Add("Certificate");
            fields.Add("CertificateKey");
            fields.Add("CertificatePassword");
            fields.Add("RequestType");
            fields.Add("ApplicationId");


        }

        /// <summary>
        /// Sets the values depending on a specific DataRow, 
        /// once the apropriate query with the commands Select has been executed
        /// </summary>
        /// <param name="fields">List of fields that come from a specific query</param>
        /// <param name="row">DataRow once the query has been executed, usually this is meant to be
        /// the FIRST row.</param>
        public void setValuesFromRow(List<string> fields, DataRow row)
        {

            // validate if wildcat is on
            if(fields[0] == "*")
            {
                // Only the first entry is tested, so the list must hold at least one item or
                // indexing throws. A "*" in any other position falls to the default branch and is
                // ignored.
                setAllFields(ref fields);
            }

            // Each matched case indexes the row by that name, so the DataRow must contain every
            // recognised column in the list or the indexer throws ArgumentException.
            for (var i = 0; i < fields.Count; ++ i)
            {
                // Matching is exact and case-sensitive, so "rfc" matches no case and is skipped.
                switch (fields[i])
                {
                    case "GuidDSL":
                        GuidDSL = row["GuidDSL"] == DBNull.Value ? "" : row["GuidDSL"].ToString();
                        break;
                    case "RFC":
                        RFC = row["RFC"] == DBNull.Value ? "" : row["RFC"].ToString();
                        break;
                    case "TimeStamp":
                        // The stored value is converted to text and parsed back with
                        // Convert.ToDateTime, which uses the current culture for both steps.
                        TimeStamp = row["TimeStamp"] == DBNull.Value ? new DateTime(0) : Convert.ToDateTime(row["TimeStamp"].ToString());
                        break;
                    case "Periodicity":
                        // Parsed from text, so "12" gives 12 while "12.5" throws FormatException.
                        Periodicity = row["Periodicity"] == DBNull.Value ? 0 : Convert.ToInt32(row["Periodicity"].ToString());
                        break;
                    case "LastRequestDate":
                        LastRequestDate = row["LastRequestDate"] == DBNull.Value ? new DateTime(0) : Convert.ToDateTime(row["LastRequestDate"].ToString());
                        break;
                    case "ActiveFlag":
                        // Convert.ToInt32 is applied to the raw object rather than its text, so
                        // both numeric and boolean column values convert; for example, true
                        // becomes 1.
                        ActiveFlag = row["ActiveFlag"] == DBNull.Value ? 0 : Convert.ToInt32(row["ActiveFlag"]);
                        break;
                    case "InstanceId":
                        InstanceID = row["InstanceId"] == DBNull.Value ? "" : row["InstanceId"].ToString();
                        break;
                    case "RefreshToken":
                        RefreshToken = row["RefreshToken"] == DBNull.Value ? "" : row["RefreshToken"].ToString();
                        break;
                    case "ClientSecret":
                        ClientSecret = row["ClientSecret"] == DBNull.Value ? "" : row["ClientSecret"].ToString();
                        break;
                    case "ClientId":
                        ClientId = row["ClientId"] == DBNull.Value ? "" : row["ClientId"].ToString();
                        break;
                    case "ServiceId":
                        ServiceId = row["ServiceId"] == DBNull.Value ? "" : row["ServiceId"].ToString();
                        break;
                    case "LicToken":
                        LicToken = row["LicToken"] == DBNull.Value ? "" : row["LicToken"].ToString();
                        break;
                    case "GrantType":
                        GrantType = row["GrantType"] == DBNull.Value ? "" : row["GrantType"].ToString();
                        break;
                    case "Scope":
                        Scope = row["Scope"] == DBNull.Value ? "" : row["Scope"].ToString();
                        break;
                    case "RedirectUri":
                        RedirectUri = row["RedirectUri"] == DBNull.Value ? "" : row["RedirectUri"].ToString();
                        break;
                    case "Certificate":
                        Certificate = row["Certificate"] == DBNull.Value ? "" : row["Certificate"].ToString();
                        break;
                    case "CertificateKey":
                        CertificateKey = row["CertificateKey"] == DBNull.Value ? "" : row["CertificateKey"].ToString();
                        break;
                    case "CertificatePassword":
                        CertificatePassword = row["CertificatePassword"] == DBNull.Value ? "" : row["CertificatePassword"].ToString();
                        break;
                    case "RequestType":
                        RequestType = row["RequestType"] == DBNull.Value ? "" : row["RequestType"].ToString();
                        break;
                    case "ApplicationId":
                        ApplicationId = row["ApplicationId"] == DBNull.Value ? "" : row["ApplicationId"].ToString();
                        break;
                    // Unknown names are skipped; continue moves to the next loop index, which has
                    // the same effect break would have here.
                    default:
                        continue;
                }
            }

            return;
        }
    }
}

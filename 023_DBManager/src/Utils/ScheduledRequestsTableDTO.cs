/*
 * Holds one row of the ScheduledRequests table in public fields and fills them from a DataRow in
 * the same way as the companies reader. The caller lists the selected column names, and a leading
 * "*" is expanded in place to every column. Each listed name that has a matching case is copied
 * from the row, and columns not listed leave their fields untouched. NULL strings become empty and
 * NULL dates become zero-tick DateTime values. NULL integers become 0, except NumberDocuments,
 * which becomes -1.
 */
using System.Collections.Generic;

namespace DBManager.Utils
{
    using System;
    using System.Data;

    public class ScheduledRequestsTableDTO
    {
        // Texts

        public string GuidProcess;
        public string GuidDSL;
        public string GuidProcessDownload;
        public string ErrorDescription;
        public string RequestStatus;
        public string RequestType;
        public string DownloadType;
        public string ErrorDetail;

        //PROCESS
        /*
        0000 0000
        0000 0001 -> Descarga
        0000 0010 -> Descomprimiendo
        0000 0011 -> Validando
        0000 0100 -> Cargando
        0000 0101 -> Actualizando
        0000 0110 -> Finalizado
        */
        public int CurrentProcess;
        /// <summary>
        /// Flag fields hold the integers stored in their columns; Constants defines 1 as active and
        /// 0 as inactive.
        /// </summary>
        public int SeenFlag;
        public int DocumentsToDownload;
        public int Tries;
        public int ErrorCode;
        public int CountDown;
        /// <summary>
        /// Filled from the DeleteReadyFlag column, whose name differs from this field's name.
        /// </summary>
        public int ReadyToDeleteFlag;
        public int BusyFlag;
        public int DoneFlag;
        public int StatusId;
        /// <summary>
        /// Set to -1 when the column is NULL, so an unknown count can be told apart from a stored
        /// count of zero.
        /// </summary>
        public int NumberDocuments;

        //IdOperation
        public string IdOperation;

        // Date Time

        public DateTime TimeStamp;
        /// <summary>
        /// Zero ticks (DateTime.MinValue) when the column is NULL, so a begin or end date at that
        /// value means none was stored.
        /// </summary>
        public DateTime RequestBeginDate;
        public DateTime RequestEndDate;

        /// <summary>
        /// Set all the fields which corresponding to the columns within the 
        /// ScheduledRequests Table
        /// </summary>
        /// <param name="fields"></param>
        private void setAllFields(ref List<string> fields)
        {
            
            // Remove the wildcard from list
            fields.Remove("*");

            // These 23 column names are appended after the first "*" is removed, and every one of
            // them has a case in the switch below. The list is the caller's own object, so the
            // expansion stays visible to the caller.
            fields.Add("GuidProcess");
            fields.Add("GuidDSL");
            fields.Add("TimeStamp");
            fields.Add("CurrentProcess");
            fields.Add("SeenFlag");
            fields.Add("DocumentsToDownload");
            fields.Add("Tries");
            fields.Add("ErrorCode");
            fields.Add("ErrorDescription");
            fields.Add("CountDown");
            fields.Add("DeleteReadyFlag");
            fields.Add("BusyFlag");
            fields.Add("RequestBeginDate");
            fields.Add("RequestEndDate");
            fields.Add("RequestStatus");
            fields.Add("RequestType");
            fields.Add("DownloadType");
            fields.Add("DoneFlag");
            fields.Add("StatusId");
            fields.Add("IdOperation");
            fields.Add("GuidProcessDownload");
            fields.Add("ErrorDetail");
            fields.Add("NumberDocuments");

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
            if (fields[0] == "*")
            {
                // Only fields[0] is checked, so an empty list throws on indexing and a "*" placed
                // later is skipped by the default branch.
                setAllFields(ref fields);
            }

            // The row is indexed by each recognised name, so the query must have returned those
            // columns or the DataRow indexer throws ArgumentException.
            for (var i = 0; i < fields.Count; ++i)
            {
                // Matching is exact and case-sensitive; a name listed twice simply assigns the
                // same field twice.
                switch (fields[i])
                {
                    case "GuidProcess":
                        GuidProcess = row["GuidProcess"] == DBNull.Value ? "" : row["GuidProcess"].ToString();
                        break;
                    case "GuidDSL":
                        GuidDSL = row["GuidDSL"] == DBNull.Value ? "" : row["GuidDSL"].ToString();
                        break;
                    case "TimeStamp":
                        // Formats the stored value as text and parses it back with
                        // Convert.ToDateTime under the current culture.
                        TimeStamp = row["TimeStamp"] == DBNull.Value ? new DateTime(0) : Convert.ToDateTime(row["TimeStamp"].ToString());
                        break;
                    case "CurrentProcess":
                        // int.Parse works on the text, so a stored 3 yields 3 (VALIDATING in
                        // Constants), while text such as "3.0" throws FormatException.
                        CurrentProcess = row["CurrentProcess"] == DBNull.Value ? 0 : int.Parse(row["CurrentProcess"].ToString());
                        break;
                    case "SeenFlag":
                        // Flags use Convert.ToInt32 on the object itself, so both integer and
                        // boolean storage work; for example, false becomes 0.
                        SeenFlag = row["SeenFlag"] == DBNull.Value ? 0 : Convert.ToInt32(row["SeenFlag"]);
                        break;
                    case "DocumentsToDownload":
                        DocumentsToDownload = row["DocumentsToDownload"] == DBNull.Value ? 0: int.Parse(row["DocumentsToDownload"].ToString());
                        break;
                    case "Tries":
                        Tries = row["Tries"] == DBNull.Value ? 0 : int.Parse(row["Tries"].ToString());
                        break;
                    case "ErrorCode":
                        ErrorCode = row["ErrorCode"] == DBNull.Value ? 0 : int.Parse(row["ErrorCode"].ToString());
                        break;
                    case "ErrorDescription":
                        ErrorDescription = row["ErrorDescription"] == DBNull.Value ? "" : row["ErrorDescription"].ToString();
                        break;
                    case "CountDown":
                        CountDown = row["CountDown"] == DBNull.Value ? 0 : int.Parse(row["CountDown"].ToString());
                        break;
                    case "DeleteReadyFlag":
                        ReadyToDeleteFlag = row["DeleteReadyFlag"] == DBNull.Value ? 0 : Convert.ToInt32(row["DeleteReadyFlag"]);
                        break;
                    case "BusyFlag":
                        BusyFlag = row["BusyFlag"] == DBNull.Value ? 0 : Convert.ToInt32(row["BusyFlag"]);
                        break;
                    case "RequestBeginDate":
                        RequestBeginDate = row["RequestBeginDate"] == DBNull.Value ? new DateTime(0) : Convert.ToDateTime(row["RequestBeginDate"].ToString());
                        break;
                    case "RequestEndDate":
                        RequestEndDate = row["RequestEndDate"] == DBNull.Value ? new DateTime(0) : Convert.ToDateTime(row["RequestEndDate"].ToString());
                        break;
                    case "RequestStatus":
                        RequestStatus = row["RequestStatus"] == DBNull.Value ? "" : row["RequestStatus"].ToString();
                        break;
                    case "RequestType":
                        RequestType = row["RequestType"] == DBNull.Value ? "" : row["RequestType"].ToString();
                        break;
                    case "DownloadType":
                        DownloadType = row["DownloadType"] == DBNull.Value ? "" : row["DownloadType"].ToString();
                        break;
                    case "DoneFlag":
                        DoneFlag = row["DoneFlag"] == DBNull.Value ? 0 : Convert.ToInt32(row["DoneFlag"]);
                        break;
                    case "StatusId":
                        StatusId = row["StatusId"] == DBNull.Value ? 0 : Convert.ToInt32(row["StatusId"]);
                        break;
                    case "IdOperation":
                        IdOperation = row["IdOperation"] == DBNull.Value ? "" : row["IdOperation"].ToString();
                        break;
                    case "GuidProcessDownload":
                        GuidProcessDownload = row["GuidProcessDownload"] == DBNull.Value ? "" : row["GuidProcessDownload"].ToString();
                        break;
                    case "ErrorDetail":
                        ErrorDetail = row["ErrorDetail"] == DBNull.Value ? "" : row["ErrorDetail"].ToString();
                        break;
                    case "NumberDocuments":
                        // Converted from the object rather than parsed from text, unlike the
                        // counters above.
                        NumberDocuments = row["NumberDocuments"] == DBNull.Value ? -1 : Convert.ToInt32(row["NumberDocuments"]);
                        break;
                    default:
                        // Names without a case are ignored; continue advances the loop just as
                        // break would.
                        continue;
                }
            }

            return;
        }
    }
}

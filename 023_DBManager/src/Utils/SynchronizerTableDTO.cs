/*
 * Copies one row of the Synchronizer table into plain public fields, reading only the columns
 * named in a caller-supplied list. setValuesFromRow first expands a leading "*" through
 * setAllFields into every column name it maps. It then walks the list and, for each name, reads
 * the matching column, turning a database null into an empty string or zero. Three names differ
 * between column and field: RFC fills Rfc, GuidDSL fills GuidCompany and LicToken fills
 * LicenseToken.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DBManager.Utils
{
    /// <summary>
    /// A field whose column is not in the list keeps its earlier value, which on a new instance is
    /// null for strings and 0 for integers.
    /// </summary>
    public class SynchronizerTableDTO
    {
        public string GuidProcess;

        public string IdOperation;

        public string Rfc;

        public string GuidCompany;

        public string InstanceId;

        public string CloudToken;

        public string LicenseToken;

        public string ErrorDescription;

        public string DocumentStatus;

        public string ErrorDetail;

        public int ErrorCode;

        public int CurrentProcess;

        public int BusyFlag;

        public int DoneFlag;

        public int CancelledFlag;

        public int DeleteReadyFlag;

        public int Tries;

        /// <summary>
        /// Swaps "*" for the seventeen column names the reader understands. It edits the list
        /// object it is given, so the caller's own list loses its first "*" and gains those names
        /// at its end.
        /// </summary>
        private void setAllFields(ref List<string> fields)
        {
            fields.Remove("*");
            fields.Add("GuidProcess");
            fields.Add("IdOperation");
            fields.Add("RFC");
            fields.Add("GuidDSL");
            fields.Add("InstanceId");
            fields.Add("CloudToken");
            fields.Add("LicToken");
            fields.Add("ErrorCode");
            fields.Add("ErrorDescription");
            fields.Add("DocumentStatus");
            fields.Add("CurrentProcess");
            fields.Add("BusyFlag");
            fields.Add("DoneFlag");
            fields.Add("CancelledFlag");
            fields.Add("DeleteReadyFlag");
            fields.Add("ErrorDetail");
            fields.Add("Tries");
        }

        /// <summary>
        /// The list must hold at least one entry, because fields[0] is read first, and "*" only
        /// counts in that first position. Each listed column must exist in the row, since the
        /// DataRow indexer throws ArgumentException for an unknown column name.
        /// </summary>
        public void setValuesFromRow(List<string> fields, DataRow row)
        {
            if (fields[0] == "*")
            {
                setAllFields(ref fields);
            }

            for (int f = 0; f < fields.Count; f++)
            {
                // Matching is case-sensitive. A name with no case, such as "rfc" or "CloudUser",
                // changes nothing, and a name listed twice just reads the same column again.
                switch (fields[f])
                {
                    case "GuidProcess":
                        GuidProcess = row["GuidProcess"] == DBNull.Value ? "" : row["GuidProcess"].ToString();
                        break;
                    case "IdOperation":
                        IdOperation = row["IdOperation"] == DBNull.Value ? "" : row["IdOperation"].ToString();
                        break;
                    case "RFC":
                        Rfc = row["RFC"] == DBNull.Value ? "" : row["RFC"].ToString();
                        break;
                    case "GuidDSL":
                        GuidCompany = row["GuidDSL"] == DBNull.Value ? "" : row["GuidDSL"].ToString();
                        break;
                    case "InstanceId":
                        InstanceId = row["InstanceId"] == DBNull.Value ? "" : row["InstanceId"].ToString();
                        break;
                    case "CloudToken":
                        CloudToken = row["CloudToken"] == DBNull.Value ? "" : row["CloudToken"].ToString();
                        break;
                    case "LicToken":
                        LicenseToken = row["LicToken"] == DBNull.Value ? "" : row["LicToken"].ToString();
                        break;
                    case "ErrorDescription":
                        ErrorDescription = row["ErrorDescription"] == DBNull.Value ? "" : row["ErrorDescription"].ToString();
                        break;
                    case "DocumentStatus":
                        DocumentStatus = row["DocumentStatus"] == DBNull.Value ? "" : row["DocumentStatus"].ToString();
                        break;
                    // ErrorCode goes through its text form, so a stored 42 becomes "42" and then
                    // 42; text that is not a whole number makes int.Parse throw FormatException.
                    case "ErrorCode":
                        ErrorCode = row["ErrorCode"] == DBNull.Value ? 0 : int.Parse(row["ErrorCode"].ToString());
                        break;
                    case "CurrentProcess":
                        CurrentProcess = row["CurrentProcess"] == DBNull.Value ? 0 : int.Parse(row["CurrentProcess"].ToString());
                        break;
                    // Flags use Convert.ToInt32, which accepts a Boolean value and gives 1 for
                    // true and 0 for false, where int.Parse on the text "True" would throw.
                    case "BusyFlag":
                        BusyFlag = row["BusyFlag"] == DBNull.Value ? 0 : Convert.ToInt32(row["BusyFlag"]);
                        break;
                    case "DoneFlag":
                        DoneFlag = row["DoneFlag"] == DBNull.Value ? 0 : Convert.ToInt32(row["DoneFlag"]);
                        break;
                    case "CancelledFlag":
                        CancelledFlag = row["CancelledFlag"] == DBNull.Value ? 0 : Convert.ToInt32(row["CancelledFlag"]);
                        break;
                    case "DeleteReadyFlag":
                        DeleteReadyFlag = row["DeleteReadyFlag"] == DBNull.Value ? 0 : Convert.ToInt32(row["DeleteReadyFlag"]);
                        break;
                    case "ErrorDetail":
                        ErrorDetail = row["ErrorDetail"] == DBNull.Value ? "" : row["ErrorDetail"].ToString();
                        break;
                    case "Tries":
                        Tries = row["Tries"] == DBNull.Value ? 0 : int.Parse(row["Tries"].ToString());
                        break;
                    default:
                        break;
                }
            }
        }
    }
}

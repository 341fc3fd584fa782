/*
 * Reads, deletes and updates scheduled download requests in a local database table, filtering by a
 * company GUID (the GuidDSL column) and, for delete and update, also by a process GUID. Each
 * public method builds a WHERE clause from quote-doubled values and first runs a Select to check
 * that matching rows exist. When none exist it returns an empty list or false rather than
 * throwing. The read path turns stored error text, which may be JSON, into a message list, a title
 * and a detail, and falls back to ErrorResponseHandler defaults for the error code when these are
 * empty. Database-layer exceptions are logged and rethrown as a coded ResponseException, while
 * other exceptions are logged and rethrown unchanged.
 */
using DBManager.Interface;
using DBManager.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Linq;
using SynchronizerLog;
using PelbeTor.Entities;
using ErrorHandlerCommon.Enums;
using ErrorHandlerCommon.Exceptions;
using ErrorHandlerCommon.Handlers;
using SyncCommon.Entities;
using ErrorHandlerCommon.Helpers;
using SyncCommon.Util;

namespace PelbeTor.Repositories
{
  public class ScheduledRequestRepository
  {
    /// <summary>
    /// One database manager per instance, created in the constructor and used by all three public
    /// methods.
    /// </summary>
    private IDBManager db;

    public ScheduledRequestRepository()
    {
      // All settings are fixed here, so callers cannot point the repository at another database or
      // change case sensitivity.
      db = new DBManager.DBManager()
      {
        DataBaseName = "Sync",
        CaseSensitive = false,
        DataBasePath = "",
        Encrypt = false,
        MaxSize = 128,
        Password = ""
      };
    }

    /// <summary>
    /// Metodo para consultar los procesos en la base de datos
    /// </summary>
    /// <param name="guidCompany">guidCompany de la empresa a consultar las descargas programadas</param>
    /// <returns>Vista de descargas programadas solicitadas</returns>
    public List<ScheduledRequestEntity> getDownloadRequest(string guidCompany)
    {
      var result = new List<ScheduledRequestEntity>();
      try
      {
        // Every column listed here is read by name below; dropping one makes the DataRow lookup
        // throw, which lands in the generic catch.
        var columns = "GuidProcess, IdOperation, GuidProcessDownload, CurrentProcess, TimeStamp, RequestType, RequestBeginDate, RequestEndDate, DeleteReadyFlag, SeenFlag, CancelledFlag, ErrorCode, ErrorDescription, ErrorDetail, StatusId, Tries, NumberDocuments";
        // Single quotes are doubled, so O'Neil becomes O''Neil inside the literal; a null guid
        // formats as an empty string, giving GuidDSL = ''.
        var queryWhere = string.Format("GuidDSL = '{0}'", escapeValue(guidCompany));
        var data = db.Select(columns,
                           queryWhere, TableDefinition.ScheduledRequestsTableTableName);

        // No matching rows is not an error: a warning is logged and the empty list is returned.
        if (data.Rows.Count == 0)
        {
          var message = string.Format("No se encontró ningún registro con el GuidCompany {0}", guidCompany);
          Logger.LogWarn(GetType().Name, message);
          return result;
        }
        foreach (DataRow p in data.Rows)
        {
          // A NULL cell converts to an empty string, so it takes the default: ErrorCode 0,
          // StatusId -1, Tries 0, NumberDocuments -1. Non-numeric text throws FormatException,
          // caught by the generic catch below.
          var errorCode = !p["ErrorCode"].ToString().Equals("") ? Convert.ToInt32(p["ErrorCode"].ToString()) : 0;
          var statusId = p["StatusId"] != null && !p["StatusId"].ToString().Equals("") ? Convert.ToInt32(p["StatusId"].ToString()) : -1;
          var tries = p["Tries"] != null && !p["Tries"].ToString().Equals("") ? Convert.ToInt32(p["Tries"].ToString()) : 0;
          var numberDocuments = p["NumberDocuments"] != null && !p["NumberDocuments"].ToString().Equals("") ? Convert.ToInt32(p["NumberDocuments"].ToString()) : -1;
          var errorDescription = p["ErrorDescription"].ToString();
          // The same raw ErrorDescription is parsed twice, once for the message list and once for
          // the title.
          List<string> errorDescriptions = getListError(errorDescription);
          var errorDetail = !p["ErrorDetail"].ToString().Equals("") ? p["ErrorDetail"].ToString() : "";
          var title = getTitle(errorDescription);

          // Stored detail and title take priority; only when one is empty is the default for the
          // error code used, e.g. an empty detail with ErrorCode 0 takes
          // getErrorDetails(0).details.
          errorDetail = errorDetail == null || errorDetail == "" ? ErrorResponseHandler.getErrorDetails(errorCode).details : errorDetail;
          title = title == null || title == "" ? ErrorResponseHandler.getErrorDetails(errorCode).title : title;

          // Text columns are copied as strings, with NULL or empty cells kept as ""; dates are
          // kept in their string form and are not parsed.
          var row = new ScheduledRequestEntity()
          {
            guidProcess = !p["GuidProcess"].ToString().Equals("") ? p["GuidProcess"].ToString() : "",
            operationId = !p["IdOperation"].ToString().Equals("") ? p["IdOperation"].ToString() : "",
            guidProcessDownload = !p["GuidProcessDownload"].ToString().Equals("") ? p["GuidProcessDownload"].ToString() : "",
            currentProcess = !p["CurrentProcess"].ToString().Equals("") ? p["CurrentProcess"].ToString() : "",
            timeStamp = !p["TimeStamp"].ToString().Equals("") ? p["TimeStamp"].ToString() : "",
            requestType = !p["RequestType"].ToString().Equals("") ? p["RequestType"].ToString() : "",
            startDate = !p["RequestBeginDate"].ToString().Equals("") ? p["RequestBeginDate"].ToString() : "",
            endDate = p["RequestEndDate"].ToString(),
            cancelledFlag = p["CancelledFlag"].ToString(),
            deleteReadyFlag = p["DeleteReadyFlag"].ToString(),
            seenFlag = p["SeenFlag"].ToString(),
            tries = tries,
            numberDocuments = numberDocuments,
            errorCode = errorCode,
            errorDescription = errorDescriptions,
            errorTitle = title,
            errorDetail = errorDetail
          };
          result.Add(row);
        }

        return result;
      }
      catch (ResponseException rex)
      {
        // A ResponseException already carries an error code, so only its stack is logged before it
        // propagates.
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + rex.StackTrace);
        throw rex;
      }
      catch (DBManager.Exception.DBManagerException dbex)
      {
        // Database-layer failures are turned into a ResponseException with code 601, and the
        // message includes the original exception text.
        var message = "Ocurrió un error al momento de registrar los datos en la BD - " + dbex.Message;
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + message);
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + dbex.StackTrace);
        throw ErrorResponseHandler.Instance.getResponseException(ErrorCode.CODE601_ERROR_SQLITE_RECORD_INSERT_GENERAL, message);
      }
      catch (Exception ex)
      {
        // Any other failure, such as a bad number format or a missing column, is logged with its
        // message and stack and rethrown as the same object.
        var message = "Ocurrió un error al momento de crear la solicitud - " + ex.Message;
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + message);
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ex.StackTrace);
        throw ex;
      }
    }

    /// <summary>
    /// Metodo para eliminar un proceso de la base de datos por guidCompany y guidProcess
    /// </summary>
    /// <param name="guidCompany">guidCompany de la empresa a la que le pertenece la descarga programada</param>
    /// <param name="guidProcess">guidProcess de la descarga programada a eliminar</param>
    public bool deleteDownloadRequest(string guidCompany, string guidProcess)
    {
      try
      {
        // The Select separates the case where no row exists, which returns false, from the delete
        // itself, whose result is returned as given.
        var columns = "GuidDSL, IdOperation";
        var queryWhere = string.Format("GuidDSL = '{0}' AND GuidProcess = '{1}'",
                           escapeValue(guidCompany), escapeValue(guidProcess));
        var data = db.Select(columns,
                           queryWhere, TableDefinition.ScheduledRequestsTableTableName);

        if (data.Rows.Count == 0)
        {
          var message = string.Format("No se encontró ningún registro con el guidDSL {0}", guidCompany);
          Logger.LogWarn(GetType().Name, message);
          return false;
        }

        // The filter is rebuilt with the same two quote-doubled values used for the existence
        // check.
        queryWhere = string.Format("GuidDSL = '{0}' AND GuidProcess = '{1}'",
                           escapeValue(guidCompany), escapeValue(guidProcess));
        var result = db.Delete(queryWhere,
                           TableDefinition.ScheduledRequestsTableTableName);
        return result;
      }
      catch (ResponseException rex)
      {
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + rex.StackTrace);
        throw rex;
      }
      catch (DBManager.Exception.DBManagerException dbex)
      {
        var message = "Ocurrió un error al momento de registrar los datos en la BD - " + dbex.Message;
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + message);
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + dbex.StackTrace);
        throw ErrorResponseHandler.Instance.getResponseException(ErrorCode.CODE601_ERROR_SQLITE_RECORD_INSERT_GENERAL, message);
      }
      catch (Exception ex)
      {
        var message = "Ocurrió un error al momento de crear la solicitud - " + ex.Message;
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + message);
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ex.StackTrace);
        throw ex;
      }
    }

    /// <summary>
    /// Metodo para actualizar un proceso de la base de datos
    /// </summary>
    /// <param name="guidCompany">guidCompany de la empresa a la que le pertenece la descarga programada</param>
    /// <param name="guidProcess">guidProcess de la descarga programada a actualizar</param>
    /// <param name="data">informacion a actualizar de la descarga programada</param>
    /// <returns>true if exist, false not exist.</returns>
    public bool updateDownloadRequest(string guidCompany, string guidProcess, InputUpdateRequest data)
    {
      try
      {
        var columns = "GuidDSL, IdOperation";
        var queryWhere = string.Format("GuidDSL = '{0}' AND GuidProcess = '{1}'",
                           escapeValue(guidCompany), escapeValue(guidProcess));
        // The existence check uses the same queryWhere that Update receives below, so both target
        // exactly the same rows.
        var dt = db.Select(columns,
                           queryWhere, TableDefinition.ScheduledRequestsTableTableName);

        if (dt.Rows.Count == 0)
        {
          var message = string.Format("No se encontró ningún registro con el guidDSL {0} y con el guidProcess {1}", guidCompany, guidProcess);
          Logger.LogWarn(GetType().Name, message);
          return false;
        }

        // The field map is built and checked before Update runs, so if a ValidationHelper check
        // throws, no write is attempted.
        var dicData = getValueFields(data.data);

        db.Update(dicData,
                           queryWhere, TableDefinition.ScheduledRequestsTableTableName);

        // True is returned once Update returns; its outcome is not inspected.
        return true;
      }
      catch (ResponseException rex)
      {
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + rex.StackTrace);
        throw rex;
      }
      catch (DBManager.Exception.DBManagerException dbex)
      {
        var message = "Ocurrió un error al momento de registrar los datos en la BD - " + dbex.Message;
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + message);
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + dbex.StackTrace);
        // Update failures from the database layer map to code 602 rather than the 601 used by the
        // read and delete methods.
        throw ErrorResponseHandler.Instance.getResponseException(ErrorCode.CODE602_ERROR_SQLITE_RECORD_UPDATE_GENERAL, message);
      }
      catch (Exception ex)
      {
        var message = "Ocurrió un error al momento de crear la solicitud - " + ex.Message;
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + message);
        Logger.LogWarn(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ex.StackTrace);
        throw ex;
      }
    }

    /// <summary>
    /// Turns stored error text into messages. A non-empty errorMessage in a JSON object is the
    /// single entry; otherwise each item of its errors array is added. For example
    /// {"errorMessage":"","errors":["a","b"]} gives [a, b], while
    /// {"errorMessage":"x","errors":["a"]} gives [x].
    /// </summary>
    private List<string> getListError(String value)
    {
      List<string> response = new List<string>();
      dynamic json = getJsonError(value);
      
      // Non-JSON text or a JSON array is kept as a single message; an empty string yields an
      // empty list rather than one blank entry.
      if (json == null || value.Trim().StartsWith("["))
      {
        if (!value.Equals(""))
        {
          response.Add(value);
        }
        return response;
      }

      // An object without errorMessage yields an empty list even when it has errors, because this
      // check comes before the errors branch.
      if (json.errorMessage == null)
      {
        return response;
      }

      if(!((string)(json.errorMessage)).Equals(""))
      {
        response.Add((string) (json.errorMessage));
      }

      // The errors array is consulted only when errorMessage was empty.
      if(response.Count == 0)
      {
        if (json.errors == null || json.errors.Count == 0)
        {
          return response;
        }
        foreach (var item in json.errors)
        {
          string message = (string)(item);
          response.Add(message);
        }
      }

      return response;
    }

    /// <summary>
    /// Parses only trimmed text that starts and ends with matching braces or brackets; blank or
    /// other text returns null without a parse attempt. A parse failure is logged with the raw text
    /// and also yields null, so callers treat malformed JSON like plain text.
    /// </summary>
    private dynamic getJsonError(String value)
    {
      if(string.IsNullOrWhiteSpace(value))
      {
        return null;
      }
      value = value.Trim();
      dynamic response;
      if ((value.StartsWith("{") && value.EndsWith("}")) || (value.StartsWith("[") && value.EndsWith("]")))
      {
        try
        {
          response = JsonUtil.deserializeObject<dynamic>(value);
        }
        catch (Exception ex)
        {
          Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - Datos recibidos " + value);
          Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ex.Message, ex);
          response = null;
        }
      }
      else
      {
        return null;
      }
      return response;
    }

    /// <summary>
    /// The title comes only from a JSON object's title property. Plain text, arrays and objects
    /// without a title give "", which makes getDownloadRequest fall back to the default title.
    /// </summary>
    private string getTitle(String value)
    {
      string response = "";
      dynamic json = getJsonError(value);

      if (json == null || value.Trim().StartsWith("["))
      {
        return response;
      }

      if (json.title == null)
      {
        return response;
      }

      return (string)json.title;
    }

    /// <summary>
    /// Builds the column-to-value map for Update. A null or empty list is reported as an attribute
    /// error, and each field must be a key of getValidFields. Its value is checked against the
    /// listed type, and each value is wrapped in single quotes, so SeenFlag with value 1 becomes
    /// '1'.
    /// </summary>
    private Dictionary<string, string> getValueFields(List<InputFieldRequest> data)
    {
      var response = new Dictionary<string, string>();

      if (data == null || data.Count == 0)
      {
        ValidationHelper.Instance.launchAttributeException("data");
      }

      var listFieldsSchedule = getValidFields();
      for (var i = 0; i < data.Count(); i++)
      {
        // Field names are matched with case-sensitive Equals, so seenflag does not match SeenFlag;
        // type and key are null when nothing matches.
        var type = listFieldsSchedule
          .Where(x => x.Key.Equals(data[i].Field))
          .Select(x => x.Value)
          .FirstOrDefault();

          var key = listFieldsSchedule
          .Where(x => x.Key.Equals(data[i].Field))
          .Select(x => x.Key)
          .FirstOrDefault();

        if (key == null || key.Equals(""))
        {
          ValidationHelper.Instance.launchFieldException(data[i].Field);
        }

        // Checks the value against the type from the whitelist, e.g. int for SeenFlag.
        ValidationHelper.Instance.isValidField(data[i].Field, data[i].Value, type);

        // Without this check, Dictionary.Add would throw a plain ArgumentException on the second
        // occurrence of the same field.
        if (response
              .Where(x => x.Key.Equals(data[i].Field))
              .Select(j => j.Key).ToList().Count > 0)
        {
          ValidationHelper.Instance.launchDuplicatedException(data[i].Field);
        }
        response.Add(data[i].Field, string.Format("'{0}'", data[i].Value));
      }

      return response;
    }

    /// <summary>
    /// Whitelist of columns callers may update, each with its expected value type; only SeenFlag as
    /// int is listed, and adding an entry makes that column updatable.
    /// </summary>
    private Dictionary<string, string> getValidFields()
    {
      var response = new Dictionary<string, string>()
      {
        {"SeenFlag", "int"}
      };
      return response;
    }

    /// <summary>
    /// Doubles single quotes so the value stays inside a quoted SQL literal; null passes through as
    /// null.
    /// </summary>
    private static string escapeValue(string value)
    {
      return value == null ? null : value.Replace("'", "''");
    }
  }
}

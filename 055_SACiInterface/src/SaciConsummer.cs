/*
 * Sends documents and queries to a remote storage REST service and returns each call's
 * ResponseRestCaller. Every public method reads the base address from configuration and appends
 * the same service root. It builds a route from the company GUID and other arguments, sets
 * Content-Type and ApplicationType headers, then hands the request to a new GenericRestCaller.
 * Request bodies are built by string concatenation, with MetaDicToJson and getQuery producing the
 * embedded fragments. Any exception goes to extractError, so callers get a failed response object
 * instead of an exception.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using SyncCommon.Util;
using RestServicesCaller;
using System.Reflection;
using ConfigManager;
using SyncCommon;
using SynchronizerLog;

namespace SACiInterface{
	public class SaciConsummer : ISaciConsummer{

		public SaciConsummer() {
            
		}

        /// <summary>
        /// Reads the address on each call through a new ConfigManager; the value is joined directly
        /// to the service root, with no separator added.
        /// </summary>
        private string getSACiURL()
        {
            return new ConfigManager.ConfigManager().GetSACiIP();
        }

        /// <summary>
        /// Turns each pair into a Field/Value object and joins them with commas but no brackets.
        /// For example, {"tipo":"F"} gives {"Field":"tipo","Value":"F"}. An empty dictionary yields
        /// an empty string, and the caller wraps the result in [ ].
        /// </summary>
        private string MetaDicToJson(Dictionary<string, string> dict)
        {
            List<string> lst = new List<string>();
            foreach (var item in dict)
            {
                lst.Add("{\"Field\":\""+item.Key+"\",\"Value\":\""+item.Value+"\"}");
            }
            return String.Join(",", lst.ToArray());
        }

        /// <summary>
        /// Single quotes replace the double quotes because saciGetDatas places this text inside a
        /// quoted JSON string, where a double quote would close that string early.
        /// </summary>
        private string getQuery(object queryset)
        {
            return JsonUtil.serializeObject(queryset).Replace('"', '\'');
        }

        public ResponseRestCaller saciAddXmlDocument(string docPath, string guidCompany, string docType, string appType)
        {
            var response = new ResponseRestCaller();
            try
            {
                string path = "documentos/files/" + guidCompany + "/" + docType;
                var genericRestCaller = new GenericRestCaller(getSACiURL()+"storageRestServices/addapi/");
                var headers = new Dictionary<string, string>();
                var fileSet = new Dictionary<string, string>();
                headers.Add("Content-Type", "multipart/form-data");
                headers.Add("ApplicationType", appType);
                fileSet.Add(Path.GetFileName(docPath), docPath);

                response = genericRestCaller.FilesHttpPost(path,headers,fileSet);
                return response;
            }
            catch (Exception ex){ 
                return extractError(ex, response, MethodBase.GetCurrentMethod().Name); 
            }
        }

        public ResponseRestCaller saciUpdateDocumentMetadata(string guidCompany, string guidDocument, Dictionary<string, string> metadata, string appType)
        {
            // Created before the try so the catch can fill in and return the same object.
            var response = new ResponseRestCaller();
            try
            {
                string path = "metadata/" + guidCompany + "/" + guidDocument;
                var genericRestCaller = new GenericRestCaller(getSACiURL()+"storageRestServices/addapi/");
                var headers = new Dictionary<string, string>();
                headers.Add("Content-Type", "application/json");
                headers.Add("ApplicationType", appType);
                // Example: two metadata pairs give {"data":[{...},{...}]}, and an empty dictionary
                // gives {"data":[]}.
                string data = "{\"data\":["+MetaDicToJson(metadata)+"]}";

                response = genericRestCaller.genericHttpPut(path, headers, data);
                return response;
            }
            catch (Exception ex){
                return extractError(ex, response, MethodBase.GetCurrentMethod().Name);
            }
        }

        public ResponseRestCaller saciValidateXmlDocument(string docPath, string guidCompany, string docType, string rfc, string appType)
        {
            var response = new ResponseRestCaller();            
            try
            {
                // Same multipart upload as saciAddXmlDocument, but to a validation route that also
                // carries the RFC between the company GUID and the document type.
                string path = "servicios/documentos/validacion/" + guidCompany + "/" + rfc + "/" + docType;
                var genericRestCaller = new GenericRestCaller(getSACiURL()+"storageRestServices/addapi/");
                var headers = new Dictionary<string, string>();
                var fileSet = new Dictionary<string, string>();
                headers.Add("Content-Type", "multipart/form-data");
                headers.Add("ApplicationType", appType);
                fileSet.Add(Path.GetFileName(docPath), docPath);

                response = genericRestCaller.FilesHttpPost(path, headers, fileSet);
                return response;
            }
            catch (Exception ex){ 
                return extractError(ex, response, MethodBase.GetCurrentMethod().Name); 
            }
        }
		
		public ResponseRestCaller saciGetDatas(string guidCompany, object queryset, List<String> fields, string docType, int pag, int rpp, string appType){
			var response = new ResponseRestCaller();
			try
			{
                string path = "documentos/datas/"+guidCompany;

                var genericRestCaller = new GenericRestCaller(getSACiURL()+"storageRestServices/addapi/");
                var headers = new Dictionary<string, string>();
                headers.Add("Content-Type", "application/json");
                headers.Add("ApplicationType", appType);
                
                // Example: fields [a, b], page 1, rpp 20 and docType X yield
                // {"columnas":"a,b","queryset":"[...]","pag":1,"rpp":20,"tipodoc":"X"}. Here
                // columnas and queryset are strings, while pag and rpp are bare numbers.
                string data ="{\"columnas\":\""+string.Join(",", fields)+"\""; //fields
                data +=",\"queryset\":\"["+getQuery(queryset)+"]\""; //metadatos para buscar
                data+=",\"pag\":"+pag.ToString();
                data+=",\"rpp\":"+rpp.ToString();
                data+=",\"tipodoc\":\"" + docType + "\"";
                data+="}";

                response = genericRestCaller.genericHttpPost(path, headers, data);
                return response;
            }
            catch (Exception ex){ 
                return extractError(ex, response, MethodBase.GetCurrentMethod().Name); 
            }
		}

        public ResponseRestCaller saciGetStorageInfo(string guidCompany, string appType)
        {
            var response = new ResponseRestCaller();
            try
            {
                string path = "servicios/ambiente/" + guidCompany;
                var genericRestCaller = new GenericRestCaller(getSACiURL()+"storageRestServices/addapi/");
                var headers = new Dictionary<string, string>();
                var fileSet = new Dictionary<string, string>();
                headers.Add("Content-Type", "application/json");
                headers.Add("ApplicationType", appType);

                // Unlike the other calls this is a GET with no body, and the route carries only
                // the company GUID.
                response = genericRestCaller.genericHttpGet(path, headers, null, false);
                return response;
            }
            catch (Exception ex){ 
                return extractError(ex, response, MethodBase.GetCurrentMethod().Name); 
            }
        }

        /// <summary>
        /// Logs under the runtime class name, then marks the given response failed and stores the
        /// exception and its message on it before returning it.
        /// </summary>
        private ResponseRestCaller extractError(Exception ex, ResponseRestCaller response, string method)
        {
            Logger.LogError(GetType().Name, method+ " - " + ex.Message, ex);
            response.IsSuccessful = false;
            response.ErrorException = ex;
            response.ErrorMessage = ex.Message;
            return response;
        }
		
	}
}

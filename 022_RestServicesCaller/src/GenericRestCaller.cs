/*
 * Wraps RestSharp to send HTTP GET, POST, PUT and DELETE requests to one base URL, which is fixed
 * at construction, and copies each outcome into a ResponseRestCaller. Every public method follows
 * the same path. It builds a fresh RestClient and RestRequest, copies each header from the
 * dictionary, attaches a JSON body, query string or files, and executes synchronously. It then
 * copies the status code, success flag, content and error details into the result. Exceptions
 * raised while building or executing a request are logged and stored on the returned object, so
 * callers must check IsSuccessful and ErrorException. The base URL is the only shared state, and
 * no method changes it.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using SyncCommon;
using System.Reflection;
using SynchronizerLog;
using System.Linq;
using System.IO;

namespace RestServicesCaller
{
    public class GenericRestCaller
    {
        /// <summary>
        /// Fixed text appended after the method name in every error log entry, so failures from all
        /// methods here share one searchable message.
        /// </summary>
        private const String ERROR_MESSAGE = "Error en el cliente genérico REST";
        /// <summary>
        /// Base address for every RestClient built here; each method passes its resource path
        /// relative to it.
        /// </summary>
        private String URL_Server = String.Empty;

        public GenericRestCaller(string url)
        {
            URL_Server = url;
        }

        /// <summary>
        /// Builds a query string by reflecting over the public properties of obj. Properties whose
        /// value is null are skipped, and the rest are appended as Name=value using ToString as is.
        /// For an object with Id = 5, Name = null and Page = 2 the result is "?Id=5&amp;Page=2". If
        /// every property is null the result is just "?". Pairs follow the order returned by
        /// GetProperties.
        /// </summary>
        private string getQueryString(object obj)
        {
            string endpoint = "?";
            IEnumerable<string> clq = from p in obj.GetType().GetProperties()
                                      where p.GetValue(obj, null) != null
                                      select p.Name + "=" + p.GetValue(obj, null).ToString();
            return endpoint + String.Join("&", clq.ToArray());
        }

        /// <summary>
        /// Sends parameters serialized as JSON in a POST body. A null headers dictionary throws
        /// inside the try, so it is logged and lands in ErrorException.
        /// </summary>
        public ResponseRestCaller genericHttpPost(string resource, Dictionary<string, string> headers, object parameters)
        {
            ResponseRestCaller response = new ResponseRestCaller();
            try
            {
                RestClient client = new RestClient(URL_Server);
                RestRequest request = new RestRequest(resource, Method.POST);
                // A Dictionary enumerates Keys and Values in matching order, so ElementAt(i) on
                // both yields one consistent header name and value.
                for (int i = 0; i < headers.Count; i++)
                {
                    request.AddHeader(headers.Keys.ElementAt(i), headers.Values.ElementAt(i));
                }
                request.AddJsonBody(parameters);
                var requestResponse = client.Execute(request);
                // The enum is cast to int before formatting, so the stored string is the numeric
                // code, for example "404" rather than "NotFound".
                response.HttpStatusCode = ((int)requestResponse.StatusCode).ToString();
                response.IsSuccessful = requestResponse.IsSuccessful;
                response.Content = requestResponse.Content;
                response.ErrorException = requestResponse.ErrorException;
                response.ErrorMessage = requestResponse.ErrorMessage;
            }
            catch (Exception e)
            {
                // Logs the runtime type name and this method's name. On this path every field of
                // the returned object except ErrorException keeps its default value.
                Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ERROR_MESSAGE, e);
                response.ErrorException = e;
            }
            return response;
        }

        /// <summary>
        /// Sends a GET with optional query parameters appended to the resource path. When isFile is
        /// true, the body comes back as a stream over the raw bytes instead of text.
        /// </summary>
        public ResponseRestCaller genericHttpGet(string resource, Dictionary<string, string> headers, object parameters, bool isFile = false)
        {
            ResponseRestCaller response = new ResponseRestCaller();
            try
            {
                var url = resource;
                // A null parameters object leaves the resource path unchanged, while any non-null
                // object adds at least "?".
                if(parameters != null)
                {
                    url += getQueryString(parameters);
                }
                RestClient client = new RestClient(URL_Server);
                RestRequest request = new RestRequest(url, Method.GET);
                for (int i = 0; i < headers.Count; i++)
                {
                    request.AddHeader(headers.Keys.ElementAt(i), headers.Values.ElementAt(i));
                }
                var requestResponse = client.Execute(request);
                response.HttpStatusCode = ((int)requestResponse.StatusCode).ToString();
                response.IsSuccessful = requestResponse.IsSuccessful;
                if (isFile)
                {
                    // Content stays unset on this branch, so callers asking for a file must read
                    // RawContent. If RawBytes is null, the MemoryStream constructor throws and the
                    // catch below records the exception.
                    response.RawContent = new MemoryStream(requestResponse.RawBytes);
                }
                else
                {
                    response.Content = requestResponse.Content;
                }
                response.ErrorException = requestResponse.ErrorException;
                response.ErrorMessage = requestResponse.ErrorMessage;
            }
            catch (Exception e)
            {
                Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ERROR_MESSAGE, e);
                response.ErrorException = e;
            }
            return response;
        }

        /// <summary>
        /// Same flow as genericHttpPost, using the PUT verb.
        /// </summary>
        public ResponseRestCaller genericHttpPut(string resource, Dictionary<string, string> headers, object parameters)
        {
            ResponseRestCaller response = new ResponseRestCaller();
            try
            {
                RestClient client = new RestClient(URL_Server);
                RestRequest request = new RestRequest(resource, Method.PUT);
                for (int i = 0; i < headers.Count; i++)
                {
                    request.AddHeader(headers.Keys.ElementAt(i), headers.Values.ElementAt(i));
                }
                request.AddJsonBody(parameters);
                var requestResponse = client.Execute(request);
                response.HttpStatusCode = ((int)requestResponse.StatusCode).ToString();
                response.IsSuccessful = requestResponse.IsSuccessful;
                response.Content = requestResponse.Content;
                response.ErrorException = requestResponse.ErrorException;
                response.ErrorMessage = requestResponse.ErrorMessage;
            }
            catch (Exception e)
            {
                Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ERROR_MESSAGE, e);
                response.ErrorException = e;
            }
            return response;
        }

        /// <summary>
        /// Same flow as genericHttpPost, using the DELETE verb and still attaching a JSON body
        /// built from parameters.
        /// </summary>
        public ResponseRestCaller genericHttpDelete(string resource, Dictionary<string, string> headers, object parameters)
        {
            ResponseRestCaller response = new ResponseRestCaller();
            try
            {
                RestClient client = new RestClient(URL_Server);
                RestRequest request = new RestRequest(resource, Method.DELETE);
                for (int i = 0; i < headers.Count; i++)
                {
                    request.AddHeader(headers.Keys.ElementAt(i), headers.Values.ElementAt(i));
                }
                request.AddJsonBody(parameters);
                var requestResponse = client.Execute(request);
                response.HttpStatusCode = ((int)requestResponse.StatusCode).ToString();
                response.IsSuccessful = requestResponse.IsSuccessful;
                response.Content = requestResponse.Content;
                response.ErrorException = requestResponse.ErrorException;
                response.ErrorMessage = requestResponse.ErrorMessage;
            }
            catch (Exception e)
            {
                Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ERROR_MESSAGE, e);
                response.ErrorException = e;
            }
            return response;
        }

        /// <summary>
        /// Uploads files as a multipart POST with no JSON body. Each key of files is the form field
        /// name, and each value is the file path handed to AddFile.
        /// </summary>
        public ResponseRestCaller FilesHttpPost(string resource, Dictionary<string, string> headers, Dictionary<string, string> files)
        {
            ResponseRestCaller response = new ResponseRestCaller();
            try
            {
                RestClient client = new RestClient(URL_Server);
                RestRequest request = new RestRequest(resource, Method.POST);
                for (int i = 0; i < headers.Count; i++)
                {
                    request.AddHeader(headers.Keys.ElementAt(i), headers.Values.ElementAt(i));
                }
                for(int i = 0; i < files.Count; i++)
                {
                    request.AddFile(files.Keys.ElementAt(i), files.Values.ElementAt(i));
                }
                var requestResponse = client.Execute(request);
                response.HttpStatusCode = ((int)requestResponse.StatusCode).ToString();
                response.IsSuccessful = requestResponse.IsSuccessful;
                response.Content = requestResponse.Content;
                response.ErrorException = requestResponse.ErrorException;
                response.ErrorMessage = requestResponse.ErrorMessage;
            }
            catch (Exception e)
            {
                Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ERROR_MESSAGE, e);
                response.ErrorException = e;
            }
            return response;
        }

        /// <summary>
        /// Same flow as FilesHttpPost, using the PUT verb.
        /// </summary>
        public ResponseRestCaller FilesHttpPut(string resource, Dictionary<string, string> headers, Dictionary<string, string> files)
        {
            ResponseRestCaller response = new ResponseRestCaller();
            try
            {
                RestClient client = new RestClient(URL_Server);
                RestRequest request = new RestRequest(resource, Method.PUT);
                for (int i = 0; i < headers.Count; i++)
                {
                    request.AddHeader(headers.Keys.ElementAt(i), headers.Values.ElementAt(i));
                }
                for (int i = 0; i < files.Count; i++)
                {
                    request.AddFile(files.Keys.ElementAt(i), files.Values.ElementAt(i));
                }
                var requestResponse = client.Execute(request);
                response.HttpStatusCode = ((int)requestResponse.StatusCode).ToString();
                response.IsSuccessful = requestResponse.IsSuccessful;
                response.Content = requestResponse.Content;
                response.ErrorException = requestResponse.ErrorException;
                response.ErrorMessage = requestResponse.ErrorMessage;
            }
            catch (Exception e)
            {
                Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ERROR_MESSAGE, e);
                response.ErrorException = e;
            }
            return response;
        }
    }
}

/*
 * Thin wrapper over RestSharp that sends GET, POST, PUT, DELETE and multipart file requests to one
 * base URL, folding each outcome into a ResponseRestCaller. Every method builds a fresh RestClient
 * and RestRequest, copies the header dictionary onto the request, and adds a query string, a JSON
 * body or file parts. It then runs the request synchronously and copies back the status, success
 * flag, body and error. Exceptions thrown while building or running the request are caught and
 * stored in ErrorException instead of propagating, so callers such as Consumer must check
 * IsSuccessful.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using RestSharp;
using PlatformClientOAuth2.Entities;

namespace PlatformClientOAuth2.RestCaller
{
    public class GenericRestCaller
    {
        private const string ERROR_MESSAGE = "Error en el cliente genérico REST";
        /// <summary>
        /// Base URL given to each new RestClient; the resource paths passed to the methods are
        /// relative to it.
        /// </summary>
        private string URL_Server = string.Empty;

        public GenericRestCaller(string url)
        {
            URL_Server = url;
        }

        /// <summary>
        /// Genera un query string a partir de un objeto.
        /// Omite las variables con valores nulos
        /// </summary>
        /// <returns></returns>
        private string getQueryString(object obj)
        {
            // The result always starts with "?", so an object whose properties are all null yields
            // just "?".
            var URL_QUERY = "?";

            // Reads public properties by reflection, which suits anonymous objects; fields are not
            // seen. Null values are skipped and the rest are written with ToString as they are,
            // unescaped. Example: appId "7", providerId null and providerTypeId "2" contribute
            // appId=7 and providerTypeId=2.
            var pairs = from p in obj.GetType().GetProperties()
                    where p.GetValue(obj, null) != null
                    select p.Name + "=" + p.GetValue(obj, null).ToString();


            return URL_QUERY + String.Join("&", pairs.ToArray());
        }

        /// <summary>
        /// Permite llamar un servicio  con el metodo POST
        /// </summary>        
        public ResponseRestCaller genericHttpPost(string resource, Dictionary<String, String> headers, object parameters)
        {
            // Created before the try so the catch can still return it. When an exception hits,
            // IsSuccessful stays false and HttpStatusCode and Content stay null.
            var response = new ResponseRestCaller();

            try
            {
                // A new client is built for each call; nothing is shared or reused across
                // requests.
                var client = new RestClient(URL_Server);
                var request = new RestRequest(resource, Method.POST);

                // Dictionary Keys and Values enumerate in the same order, so index i pairs each
                // header name with its own value.
                for (var i = 0; i < headers.Count; i++)
                {
                    request.AddHeader(headers.Keys.ElementAt(i), headers.Values.ElementAt(i));
                }               

                // The parameters object is serialized as the JSON request body.
                request.AddJsonBody(parameters);

                // A synchronous call. RestSharp reports HTTP error statuses through StatusCode and
                // IsSuccessful instead of throwing, so those arrive here as normal responses.
                var res = client.Execute(request);

                // Stored as the numeric code in decimal, such as "204" or "401", which is the form
                // Consumer compares and parses.
                response.HttpStatusCode = ((int)res.StatusCode).ToString();
                response.IsSuccessful = res.IsSuccessful;
                response.Content = res.Content;
                response.ErrorException = res.ErrorException;
                response.ErrorMessage = res.ErrorMessage;                
            }
            catch (Exception e)
            {
                // Only the exception is kept; ErrorMessage stays null here.
                response.ErrorException = e;
            }

            return response;
        }

        /// <summary>
        /// Permite llamar un servicio  con el metodo GET
        /// </summary>
        public ResponseRestCaller genericHttpGet(string resource, Dictionary<String, String> headers, object parameters, bool isFile = false)
        {
            var response = new ResponseRestCaller();

            try
            {
                var url = resource;

                // With null parameters the resource is sent as is; otherwise the text from
                // getQueryString, starting with "?", is appended directly.
                if (parameters != null)
                {
                    url += getQueryString(parameters);
                }

                var client = new RestClient(URL_Server);
                var request = new RestRequest(url, Method.GET);

                for (var i = 0; i < headers.Count; i++)
                {
                    request.AddHeader(headers.Keys.ElementAt(i), headers.Values.ElementAt(i));
                }                

                var res = client.Execute(request);

                response.HttpStatusCode = ((int)res.StatusCode).ToString();
                response.IsSuccessful = res.IsSuccessful;
                
                // isFile picks which field carries the body. If set, RawContent wraps the raw
                // bytes in a MemoryStream and Content stays null; otherwise Content holds the text
                // and RawContent stays null.
                if (isFile)
                {
                    response.RawContent = new MemoryStream(res.RawBytes);
                }
                else
                {
                    response.Content = res.Content;
                }

                response.ErrorException = res.ErrorException;
                response.ErrorMessage = res.ErrorMessage;
            }
            catch (Exception e)
            {
                response.ErrorException = e;
            }

            return response;
        }

        /// <summary>
        /// Permite llamar un servicio con el metodo PUT
        /// </summary>        
        public ResponseRestCaller genericHttpPut(string resource, Dictionary<String, String> headers, object parameters)
        {
            var response = new ResponseRestCaller();

            try
            {
                var client = new RestClient(URL_Server);
                var request = new RestRequest(resource, Method.PUT);

                for (var i = 0; i < headers.Count; i++)
                {
                    request.AddHeader(headers.Keys.ElementAt(i), headers.Values.ElementAt(i));
                }                

                // Same as POST apart from the verb: the parameters go out as a JSON body.
                request.AddJsonBody(parameters);

                var res = client.Execute(request);

                response.HttpStatusCode = ((int)res.StatusCode).ToString();
                response.IsSuccessful = res.IsSuccessful;
                response.Content = res.Content;
                response.ErrorException = res.ErrorException;
                response.ErrorMessage = res.ErrorMessage;                
            }
            catch (Exception e)
            {
                response.ErrorException = e;
            }

            return response;
        }

        /// <summary>
        /// Permite llamar un servicio con el metodo DELETE
        /// </summary>        
        public ResponseRestCaller genericHttpDelete(string resource, Dictionary<String, String> headers, object parameters)
        {
            var response = new ResponseRestCaller();

            try
            {
                var client = new RestClient(URL_Server);
                var request = new RestRequest(resource, Method.DELETE);

                for (var i = 0; i < headers.Count; i++)
                {
                    request.AddHeader(headers.Keys.ElementAt(i), headers.Values.ElementAt(i));
                }

                // DELETE here also carries the parameters as a JSON body, not in the query string.
                request.AddJsonBody(parameters);

                var res = client.Execute(request);

                response.HttpStatusCode = ((int)res.StatusCode).ToString();
                response.IsSuccessful = res.IsSuccessful;
                response.Content = res.Content;
                response.ErrorException = res.ErrorException;
                response.ErrorMessage = res.ErrorMessage;                
            }
            catch (Exception e)
            {
                response.ErrorException = e;
            }

            return response;
        }

        /// <summary>
        /// Permite enviar archivos a un servicio
        /// con el metodo POST
        /// </summary>        
        public ResponseRestCaller FilesHttpPost(string resource, Dictionary<String, String> headers, Dictionary<String, String> files)
        {
            var response = new ResponseRestCaller();

            try
            {
                var client = new RestClient(URL_Server);
                var request = new RestRequest(resource, Method.POST);

                for (var i = 0; i < headers.Count; i++)
                {
                    request.AddHeader(headers.Keys.ElementAt(i), headers.Values.ElementAt(i));
                }

                // Each entry adds a file part, with the key as the form field name and the value
                // as the file path RestSharp reads; this makes the request multipart.
                for (var j = 0; j < files.Count; j++)
                {
                    request.AddFile(files.Keys.ElementAt(j), files.Values.ElementAt(j));
                }

                // No JSON body is added, so only the headers and the file parts are sent.
                var res = client.Execute(request);

                response.HttpStatusCode = ((int)res.StatusCode).ToString();
                response.IsSuccessful = res.IsSuccessful;
                response.Content = res.Content;
                response.ErrorException = res.ErrorException;
                response.ErrorMessage = res.ErrorMessage;
            }
            catch (Exception e)
            {
                response.ErrorException = e;
            }

            return response;
        }

        /// <summary>
        /// Permite enviar archivos a un servicio
        /// con el metodo PUT
        /// </summary>        
        public ResponseRestCaller FilesHttpPut(string resource, Dictionary<String, String> headers, Dictionary<String, String> files)
        {
            var response = new ResponseRestCaller();

            try
            {
                var client = new RestClient(URL_Server);
                var request = new RestRequest(resource, Method.PUT);

                for (var i = 0; i < headers.Count; i++)
                {
                    request.AddHeader(headers.Keys.ElementAt(i), headers.Values.ElementAt(i));
                }

                // Same file handling as FilesHttpPost, but sent with PUT.
                for (var j = 0; j < files.Count; j++)
                {
                    request.AddFile(files.Keys.ElementAt(j), files.Values.ElementAt(j));
                }

                var res = client.Execute(request);

                response.HttpStatusCode = ((int)res.StatusCode).ToString();
                response.IsSuccessful = res.IsSuccessful;
                response.Content = res.Content;
                response.ErrorException = res.ErrorException;
                response.ErrorMessage = res.ErrorMessage;
            }
            catch (Exception e)
            {
                response.ErrorException = e;
            }

            return response;
        }        
    }
}

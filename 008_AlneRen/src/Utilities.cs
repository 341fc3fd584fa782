/*
 * Serves a test endpoint that writes a UTF-8 JSON body to a stream and sets the content type and
 * length on the current web response. On success the body wraps the encrypted connection string
 * from the repository. A StorageException returns its details with status 400, and any other
 * exception returns a default error object with status 500. Both failure paths log before they
 * build their response.
 */
using IUtilitiesRestServices;
using System;
using DSLCommon.ErrorHandling;
using System.Reflection;
using AlneRen.Repository;
using AlneRen.ErrorHandling;
using Newtonsoft.Json;
using System.ServiceModel.Web;
using System.Net;
using System.IO;
using System.Text;

namespace AlneRen
{
    public class Utilities : IWebApiConfig
    {
        private string _contentTypeJson = "application/json";

        public Stream GetTest()
        {
            string toReturn = string.Empty;

            try
            {
                // A failure while reading settings or encrypting falls to the catch blocks below.
                toReturn = JsonConvert.SerializeObject(new { Test = TestRepository.Instance.getTestConnection(), Test2 = "Testing" });
            }
            catch (StorageException ex)
            {
                //Logger - StorageException
                LoggerMessage<Utilities>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);

                // The body's shape is whatever the storage layer placed in details.
                toReturn = JsonConvert.SerializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                // The length is a UTF-8 byte count, so "ó" counts as two bytes and the header
                // matches the stream.
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(toReturn);
                return new MemoryStream(Encoding.UTF8.GetBytes(toReturn));
            }
            catch (Exception e)
            {
                //Logger - Exception
                LoggerMessage<Utilities>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);

                // defaultException logs again, so this path writes both a critical entry and an
                // error entry.
                toReturn = JsonConvert.SerializeObject(ErrorHandlerService<Utilities>.defaultException(MethodBase.GetCurrentMethod().Name, e.Message, this));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(toReturn);
                return new MemoryStream(Encoding.UTF8.GetBytes(toReturn));
            }

            // No status is set here, so the response keeps its default status.
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(toReturn);
            return new MemoryStream(Encoding.UTF8.GetBytes(toReturn));
        }
    }
}

/*
 * Serves stored documents for one company over WCF web endpoints, as a multipart body, a single
 * raw file, a ZIP archive, or a JSON list of the company's document types. Each method checks the
 * company GUID and calls _connRepo.initConnStrCompany before it builds any repository or data
 * context. The document methods look up each document GUID's type through
 * DocumentRepository.GetDocumentType, map it with SqlConnector.getBDDocumentType to a
 * DBDocumentType, and pass the matching DocumentSearch list to ContentManager.getContentDocs.
 * Status, content type and length go on WebOperationContext.Current.OutgoingResponse: 204 with a
 * null body when nothing is found, 400 with JSON for a StorageException, and 500 with JSON for any
 * other exception.
 */
namespace AllaZa
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using System.Reflection;
	using System.ServiceModel.Web;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Threading.Tasks;

	using ContentManager;
	using ContentManager.Entities;

	using DSLCommon;
	using DSLCommon.ErrorHandling;
	using DSLCommon.SQLStorage;

	using AllaZa.CommonDC.ErrorHandling;
	using AllaZa.Repository;
	using AllaZa.SQLQM;

	using Ionic.Zip;

	using Newtonsoft.Json;

	using SaciLog;

	public partial class Storage : IStorageRestService.IWebApiConfig
	{
		//==============================================================================================================================================
		//Start Get Documents files
		/// <summary>
		/// Inicio servicio para obtener un contenido multipart con los documentos.
		/// </summary>
		/// <returns>Contenido multipart con un conjunto de documentos</returns>
		public async Task<Stream> GetDocumentsFiles(string guidempresa, string query)
		{
			// Returns a multipart/mixed stream with one attachment part per resolved document GUID
			// from the comma-separated query.
			LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el servicio para obtener un listado de documentos", this);

			try
			{
				//Validamos el parámetro que viene de la URL -------------------------------------------------
				ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this); //validate that the guidempresa comes with a content

				//Se inicia conexión
				_connRepo.initConnStrCompany(guidempresa);

				// Splits on commas only, with no trimming, so "a, b" looks up " b" with its
				// leading space, and an empty query yields one empty GUID. A null query throws
				// NullReferenceException here, which the general handler turns into a 500.
				string[] docsGuid = query.Split(new Char[] { ',' });

				DocumentRepository repo = new DocumentRepository(guidempresa);

				global::ContentManager.IContentManager contentManager = new global::ContentManager.ContentManager();
				List<DocumentSearch> documents = new List<DocumentSearch>();

				// Resolves each GUID on its own. Unknown GUIDs are logged and skipped rather than
				// failing the request, so a partial list still produces a response.
				for (int i = 0; i < docsGuid.Count(); i++)
				{
					String guidDoc = docsGuid[i];
					LoggerMessage<Storage>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "Busca el tipo de documento para el GUID: " + guidDoc, this);

					// A null Value in the output parameter means the repository has no row for
					// this GUID.
					Repository.Parameters.OutPutParameter resultDocType = repo.GetDocumentType(guidDoc);
					if (resultDocType.Value != null)
					{
						// The raw type value goes to getBDDocumentType unchanged. An empty string
						// back means the type has no mapping and the GUID is skipped.
						String dbDocument = SqlConnector.getBDDocumentType(resultDocType.Value.ToString());
						if (!dbDocument.Equals(""))
						{
							Regex re = new Regex(@"([a-zA-Z]*)");
							re.Match(resultDocType.Value.ToString());

							// Enum.Parse with ignoreCase true accepts the mapped name in any
							// casing. A name that matches no DBDocumentType member throws
							// ArgumentException and ends in the 500 branch.
							DBDocumentType dbDocType = (DBDocumentType)Enum.Parse(typeof(DBDocumentType), @dbDocument, true);
							LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, String.Format("El tipo de documento para el GUID: {0} es {1}", guidDoc, dbDocType.ToString()), this);

							documents.Add(new DocumentSearch() { guidDocument = guidDoc, dbDocumentType = dbDocType });
						}
						else
						{
							LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, String.Format("El GUID: {0} no esta definido en la base de datos", @guidDoc), this);
						}
					}
					else
					{
						LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, String.Format("El GUID: {0} no esta definido en la base de datos", guidDoc), this);
					}
				}

				// The content manager is only called when at least one GUID resolved. Otherwise
				// the request ends as 204.
				if (documents.Count() > 0)
				{
					// getContentDocs receives only the resolved searches, so each returned item
					// corresponds to a GUID that had a known type.
					IEnumerable<ContentDocument> result = (IEnumerable<ContentDocument>)contentManager.getContentDocs(@guidempresa, documents);
					// Builds a "mixed" multipart body. The second argument is the boundary string
					// that separates the parts.
					MultipartContent partContent = new MultipartContent("mixed", "----NUEVO ARCHIVO----");
					foreach (ContentDocument item in result)
					{
						// Each part wraps the document's content stream directly, so that stream
						// must still be readable when ReadAsStreamAsync serializes the parts.
						StreamContent content = new StreamContent(item.content);
						content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment");
						// The part's disposition name carries the document GUID, which lets the
						// client match each part to its request entry. The file name carries the
						// stored file name.
						content.Headers.ContentDisposition.Name = item.guidDocument;
						content.Headers.ContentDisposition.FileName = item.filename;
						content.Headers.ContentType = new MediaTypeHeaderValue(item.contentType);
						// The part length is taken from the content stream's Length.
						content.Headers.ContentLength = item.content.Length;

						partContent.Add(content);
					}

					Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Finaliza el servicio para obtener un listado de documentos", "Trace", 2, 1, TraceEventType.Stop, "Storage"));

					WebOperationContext.Current.OutgoingResponse.ContentType = "multipart/mixed";
					// The response length is the multipart header's computed length, which covers
					// all parts plus boundaries.
					WebOperationContext.Current.OutgoingResponse.ContentLength = partContent.Headers.ContentLength.Value;

					// ReadAsStreamAsync produces the serialized multipart body, and that stream
					// becomes the WCF response.
					return await partContent.ReadAsStreamAsync();
				}
				else
				{
					Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Finaliza el servicio para obtener un listado de documentos", "Trace", 2, 1, TraceEventType.Stop, "Storage"));

					// 204 signals that none of the GUIDs resolved. The method returns a null body.
					WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
					WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
					return null;
				}
			}
			catch (StorageException ex)
			{
				// Any StorageException thrown inside the try, including one raised during
				// validation or lookup, is logged as critical and answered with its details
				// object.
				Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Error: " + ex.Message, "Trace", 0, 1, TraceEventType.Critical, "Storage"));
				// Serializes the error details to UTF-8 JSON on a thread-pool task. The method
				// awaits that task before returning the stream.
				Task<MemoryStream> task = Task.Factory.StartNew(delegate
				{
					string serializedExceptionFail = JsonConvert.SerializeObject(ex.details);

					MemoryStream fail = new MemoryStream(Encoding.UTF8.GetBytes(serializedExceptionFail));
					return fail;
				});

				// Status and content type are set before the await, while
				// WebOperationContext.Current still refers to this request.
				WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.BadRequest;
				WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

				return await task.ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				// Other exceptions are turned into a StorageExceptionMsg by defaultException,
				// serialized the same way, and sent with status 500.
				StorageExceptionMsg expMsg = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this);
				Task<MemoryStream> task = Task.Factory.StartNew(delegate
				{
					string serializedExceptionFail = JsonConvert.SerializeObject(expMsg);

					MemoryStream fail = new MemoryStream(Encoding.UTF8.GetBytes(serializedExceptionFail));
					return fail;
				});

				WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
				WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;

				return await task.ConfigureAwait(false);
			}
		}
		//End Get Documents files
		//==============================================================================================================================================
		//==============================================================================================================================================
		//Start Get Documents file
		/// <summary>
		/// Inicio del servicio que realiza la descarga de un archivo
		/// </summary>
		/// <param name="guiddoc">GUID del documento solicitado</param>
		/// <returns>Documento en el Content Manager</returns>
		public Stream GetDocumentOneFile(string guidempresa, string guiddoc)
		{
			// Returns one document's raw content as the response body, with a download disposition
			// and the stored content type.
			LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Incia servicio para obtener el contenido de un documento", this);

			string serializedException = String.Empty;
			string fullMsj = String.Empty;
			// Starts as an empty stream. The catch handlers replace it with the serialized error
			// before returning.
			MemoryStream notfoundStream = new MemoryStream();

			try
			{
				//Validamos el parámetro que viene de la URL -------------------------------------------------
				ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this); //validate that the guidempresa comes with a content
				// This is the only method here that also validates the document GUID itself.
				ErrorHandlerService<Storage>.validGuidDocument(guiddoc, MethodBase.GetCurrentMethod().Name, this);

				//Se inicia conexión
				_connRepo.initConnStrCompany(guidempresa);

				DocumentRepository repo = new DocumentRepository(guidempresa);
				Repository.Parameters.OutPutParameter resultDocType = repo.GetDocumentType(@guiddoc);

				// An unknown document is treated as a client error: the method throws a
				// StorageException with code DOCNOTFOUND, and the outer handler turns it into a
				// 400.
				if (resultDocType.Value == null)
				{
					fullMsj = String.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "El Documento no se encuentra en el ADD");
					Logger.Write(new LogEntry(fullMsj, "Trace", 1, 1, TraceEventType.Error, MethodBase.GetCurrentMethod().Name));

					StorageExceptionMsg notFoundExcep = new StorageExceptionMsg()
					{
						code = ADDERRORCODE.DOCNOTFOUND,
						message = fullMsj,
						cause = "El Documento no se encuentra en la base de datos",
						clientMessage = "El Documento no se encuentra en el ADD",
						type = StorageErrors.getDescription(AddErrorType.BADREQUEST),
						category = StorageErrors.getDescription(AddErrorCategory.GET)
					};
					throw new StorageException(fullMsj, notFoundExcep);
				}

				// The pattern matches the leading run of ASCII letters. For a type value like
				// "ABC123" the match is "ABC", and if the value starts with a non-letter the match
				// is empty.
				Regex re = new Regex(@"([a-zA-Z]*)");
				Match match = re.Match(resultDocType.Value.ToString());

				// Only the letter prefix is mapped here, unlike the multipart and ZIP methods,
				// which pass the whole value.
				String dbDocument = SqlConnector.getBDDocumentType(match.Value.ToString());

				// If the prefix maps to an empty or unknown name, Enum.Parse throws and the
				// request ends as a 500.
				DBDocumentType dbDocType = (DBDocumentType)Enum.Parse(typeof(DBDocumentType), @dbDocument, true);
				LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Incia busqueda en el ContentManager", this);
				global::ContentManager.IContentManager contentManager = new global::ContentManager.ContentManager();

				List<DocumentSearch> documents = new List<DocumentSearch>();
				// A one-element search list reuses the same getContentDocs call that the batch
				// methods use.
				documents.Add(new DocumentSearch() { guidDocument = guiddoc, dbDocumentType = dbDocType });

				IEnumerable<ContentDocument> result = contentManager.getContentDocs(guidempresa, documents);
				LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina busqueda en el ContentManager", this);

				// Only the first returned document is used. A missing result or a null content
				// stream gives 204.
				if (result.Count() > 0 && result.FirstOrDefault().content != null)
				{
					// Rewinds the stream so the response is sent from the first byte, whatever
					// position the content manager left it at.
					result.FirstOrDefault().content.Position = 0;

					// Header-setting failures are caught here so that they are answered with a
					// PROCESSERROR body and do not reach the outer handlers.
					try
					{
						WebOperationContext.Current.OutgoingResponse.Headers.Add("Content-Disposition", "attachment; filename=" + result.FirstOrDefault().filename);
						WebOperationContext.Current.OutgoingResponse.ContentType = result.FirstOrDefault().contentType;
						// Length is read from the stream itself, so it matches the bytes that will
						// be sent.
						WebOperationContext.Current.OutgoingResponse.ContentLength = result.FirstOrDefault().content.Length;
						LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza servicio para obtener el documento", this);
						return result.FirstOrDefault().content;
					}
					catch (Exception exCtx)
					{
						LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, exCtx.Message, this);
						fullMsj = String.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, exCtx.Message);

						StorageExceptionMsg exCtxMsg = new StorageExceptionMsg()
						{
							code = ADDERRORCODE.PROCESSERROR,
							message = fullMsj,
							cause = "Ocurrio un error durante el proceso",
							clientMessage = "Error al realizar el proceso",
							type = StorageErrors.getDescription(AddErrorType.SERVERERROR),
							category = StorageErrors.getDescription(AddErrorCategory.PROCESSERROR)
						};
						serializedException = JsonConvert.SerializeObject(exCtxMsg);
						WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
						WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
						WebOperationContext.Current.OutgoingResponse.ContentLength = notfoundStream.Length;
						return new MemoryStream(Encoding.UTF8.GetBytes(serializedException));
					}
				}
				else
				{
					// A document with a known type but no stored content ends here as 204 with a
					// null body.
					LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza servicio para obtener el documento", this);
					WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
					WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontro un documento";
					return null;
				}

			}
			catch (StorageException exStor)
			{
				// Reached by the explicit DOCNOTFOUND throw or by any other StorageException. The
				// details are serialized into the body with status 400.
				LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, exStor.Message, this);
				serializedException = JsonConvert.SerializeObject(exStor.details);
				notfoundStream = new MemoryStream(Encoding.UTF8.GetBytes(serializedException));

				LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza servicio para obtener el documento", this);
				WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
				WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
				WebOperationContext.Current.OutgoingResponse.ContentLength = notfoundStream.Length;
				return notfoundStream;
			}
			catch (Exception ex)
			{
				// Any other failure, such as a bad enum name or a content-manager error, is
				// answered with status 500.
				StorageExceptionMsg expMsg = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this);
				serializedException = JsonConvert.SerializeObject(expMsg);
				notfoundStream = new MemoryStream(Encoding.UTF8.GetBytes(serializedException));

				LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza servicio para obtener el documento", this);
				WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
				WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
				WebOperationContext.Current.OutgoingResponse.ContentLength = notfoundStream.Length;
				return notfoundStream;
			}
		}
		//End Get Documents file
		//==============================================================================================================================================
		//==============================================================================================================================================

		//==============================================================================================================================================
		//Start Get Documents file
		/// <summary>
		/// Inicio del servicio que realiza la descarga de un archivo zip con todos los archivos
		/// </summary>
		/// <param name="guids">GUIDS de los documentos</param>
		/// <returns>ZIP con todos los documentos</returns>
		public Stream GetDocumentsZipFile(string guidempresa, string guids)
		{
			// Packs every resolved document from the comma-separated guids into one ZIP archive
			// and returns it as a download.
			LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia servicio para obtener un zip de archivos", this);
			string serializedException = String.Empty;
			MemoryStream notfoundStream = null;

			try
			{
				//Validamos el parámetro que viene de la URL -------------------------------------------------
				ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this); //validate that the guidempresa comes with a content
				//Se inicia conexión
				_connRepo.initConnStrCompany(guidempresa);

				// Same comma split as the multipart method: there is no trimming, and empty items
				// are kept.
				String[] docsGuid = guids.Split(new Char[] { ',' });

				global::ContentManager.IContentManager contentManager = new global::ContentManager.ContentManager();
				List<DocumentSearch> documents = new List<DocumentSearch>();

				DocumentRepository repo = new DocumentRepository(guidempresa);
				Repository.Parameters.OutPutParameter resultDocType = null;

				// Each GUID is resolved on its own. GUIDs with no row or no mapped type are only
				// logged.
				for (int i = 0; i < docsGuid.Count(); i++)
				{
					String guidDoc = docsGuid[i];
					
					LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, String.Format("Busca el tipo de documento para el GUID: {0}", guidDoc), this);
					resultDocType = repo.GetDocumentType(guidDoc);

					// The ternary avoids calling ToString on a null Value. A missing row and an
					// unmapped type both end up as the empty string.
					String dbDocument = resultDocType.Value != null ? SqlConnector.getBDDocumentType(resultDocType.Value.ToString()) : "";

					if (resultDocType.Value != null && !dbDocument.Equals(""))
					{
						DBDocumentType dbDocType = (DBDocumentType)Enum.Parse(typeof(DBDocumentType), @dbDocument, true);
						LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, String.Format("El tipo de documento para el GUID: {0} es {1}", guidDoc, dbDocType.ToString()), this);

						documents.Add(new DocumentSearch() { guidDocument = guidDoc, dbDocumentType = dbDocType });
					}
					else
					{
						LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, String.Format("El GUID {0} no esta definido en la base de datos", @guidDoc), this);
						//No me manda error, por que puede que los GUID esten repetidos en diferentes tipos, aunque esa logica no deberia de hacerse, el archivo final puede ser parecido
					}
				}

				if (documents.Count() > 0)
				{
					// Content is fetched once for all resolved documents.
					IEnumerable<ContentDocument> result = contentManager.getContentDocs(guidempresa, documents);

					// The archive is built in memory, so the whole ZIP must fit in memory before
					// any of it is sent.
					MemoryStream zipFile = new MemoryStream();

					using (ZipFile compressDocs = new ZipFile())
					{
						foreach (ContentDocument item in result)
						{
							// Each entry is named after the document's stored file name and reads
							// from its content stream, which must stay readable until Save runs.
							compressDocs.AddEntry(item.filename, item.content);
						}

						// Save writes the archive into zipFile and leaves its position at the end.
						compressDocs.Save(zipFile);

						LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina servicio para obtener un zip de archivos", this);

						WebOperationContext.Current.OutgoingResponse.ContentType = "application/zip";
						// The download name is a fresh random GUID plus ".zip", so it differs on
						// every call and carries no document information.
						WebOperationContext.Current.OutgoingResponse.Headers.Add("Content-Disposition", "attachment; filename=" + Guid.NewGuid().ToString() + ".zip");
						WebOperationContext.Current.OutgoingResponse.ContentLength = zipFile.Length;
						// Rewinds after Save so WCF sends the archive from the start. Length does
						// not depend on the position, so reading it first is fine.
						zipFile.Position = 0;
						return zipFile;
					}
				}
				else
				{
					LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina servicio para obtener un zip de archivos", this);
					// No resolvable GUIDs gives 204 and a null body, and no archive is created.
					WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
					WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
					return null;
				}
			}
			catch (StorageException ex)
			{
				// Errors follow the same pattern as the other methods: StorageException details go
				// out with 400, and anything else goes through defaultException with 500.
				LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
				serializedException = JsonConvert.SerializeObject(ex.details);
				notfoundStream = new MemoryStream(Encoding.UTF8.GetBytes(serializedException));

				WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
				WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
				WebOperationContext.Current.OutgoingResponse.ContentLength = notfoundStream.Length;
				return notfoundStream;
			}
			catch (Exception ex)
			{
				StorageExceptionMsg expMsg = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this);
				serializedException = JsonConvert.SerializeObject(expMsg);
				notfoundStream = new MemoryStream(Encoding.UTF8.GetBytes(serializedException));

				WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
				WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
				WebOperationContext.Current.OutgoingResponse.ContentLength = notfoundStream.Length;
				return notfoundStream;
			}
		}
		//End Get Documents file
		//==============================================================================================================================================
		//==============================================================================================================================================
		/// <summary>
		/// Inicio servicio para listar los tipos de Tipos de Documentos que tiene la empresa en especifico
		/// </summary>
		/// <returns>Lista en json</returns>
		public Stream GetDocumentTypeList(string guidempresa)
		{
			// Returns the company's document types as a JSON array built from the rows of a stored
			// procedure.
			LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el servicio para obtener los tipos de documento", this);

			string serializedException = String.Empty;
			try
			{
				//Validamos el parámetro que viene de la URL -------------------------------------------------
				ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this); //validate that the guidempresa comes with a content

				//Se inicia conexión
				_connRepo.initConnStrCompany(guidempresa);

				// The data context is tied to the company GUID before the stored procedure runs.
				DataContext db_context = new DataContext();
				db_context.GuidEmpresa = guidempresa;

				List<System.Data.IDataParameter> args = new List<System.Data.IDataParameter>();
				// The company GUID is passed both to the context and as the @GuidCompany parameter
				// of the procedure.
				args.Add(new System.Data.SqlClient.SqlParameter("@GuidCompany", guidempresa));

				List<object> lstTemp = new List<object>();

				// The third argument "DB_Directory" is passed through to
				// ExecuteStoredProcWithResults as given.
				System.Data.DataTable Table = db_context.ExecuteStoredProcWithResults("spGetTypeDocuments", args, "DB_Directory");

				//--- Manipulación del dataTable para enviar resultados en Json
				int counter = 1;
				// Each row becomes an anonymous object with a position starting at 1. A row whose
				// TYPE is "factura" gives {position:1, name:"FACTURA", code:"factura"}.
				foreach (System.Data.DataRow row in Table.Rows)
				{
					var result = new
					{
						position = counter,
						name = row["TYPE"].ToString().ToUpper(),
						code = row["TYPE"].ToString()
					};
					lstTemp.Add(result);
					counter++;
				}

				//Convertir a Json el listado de tipos de documento
				if (lstTemp.Count > 0)
				{
					// On success the JSON array is stored in serializedException, which the code
					// after the try/catch sends as the body.
					serializedException = JsonConvert.SerializeObject(lstTemp);
				}
				else
				{
					LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para obtener los tipos de documento", this);
					// An empty result set gives 204 with a null body rather than an empty JSON
					// array.
					WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
					WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
					return null;
				}
			}
			catch (StorageException ex)
			{
				LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
				serializedException = JsonConvert.SerializeObject(ex.details);
				byte[] failBytes = Encoding.UTF8.GetBytes(serializedException);
				WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
				WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
				// ContentLength comes from the UTF-8 byte count, not the string length, so
				// non-ASCII characters in messages are counted correctly.
				WebOperationContext.Current.OutgoingResponse.ContentLength = failBytes.Length;
				return new MemoryStream(failBytes);
			}
			catch (Exception ex)
			{
				StorageExceptionMsg expMsg = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this);
				serializedException = JsonConvert.SerializeObject(expMsg);
				byte[] failBytes = Encoding.UTF8.GetBytes(serializedException);
				WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
				WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
				WebOperationContext.Current.OutgoingResponse.ContentLength = failBytes.Length;
				return new MemoryStream(failBytes);
			}

			// Only the success path reaches this point: the empty case and both catch handlers all
			// return earlier.
			LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para obtener los tipos de documento", this);

			// The JSON list is encoded as UTF-8, and its byte count sets the response length.
			byte[] resultBytes = Encoding.UTF8.GetBytes(serializedException);
			WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
			WebOperationContext.Current.OutgoingResponse.ContentLength = resultBytes.Length;
			return new MemoryStream(resultBytes);
		}
	}
}

/*
 * Wraps a folio auxiliary report (RepAuxFol) so it can be stored as metadata in an index under the
 * document GUID. GetDocument reloads the metadata through GetMetadata, and SetDocument(Metadata)
 * deserializes the Body of the Document envelope in _metaDocument.Document into _document.
 * SetMetadata(status) works in reverse: it serializes _document into a new envelope, stamps hash,
 * time, type and GUID, and updates or creates the GUID.xml index entry with the metadata in
 * base64. SetMetadataAppAccounting persists accounting data through that path for Lucene storage,
 * or directly through DigitalStorage otherwise.
 */
using DSLCommon;
using DSLCommon.Interface;
using DigitalStorage.Interface;
using SaciEntities.Sessions.Etc;
using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DSLCommon.CFDI;
using Validator;
using System.Security.Cryptography.X509Certificates;
using Indexer.Implement.Index.etc;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;

namespace DigitalStorage.Documents
{
	public class DocumentAuxiliarFolios : MetadataDocument, IDocument
	{
		#region VARIABLES
		/// <summary>
		///Contiene los datos del auxiliar de folios que se van a serializar.
		/// </summary>
		protected RepAuxFol _document;
		/// <summary>
		/// Schema path read from the DigitalStorage/AppSettings/PathXSD setting; ValidateDocument
		/// passes it to ValidateAuxiliarFolios.
		/// </summary>
		protected readonly string _pathXSD;
		/// <summary>
		/// Used by SerializeDocument; ValidateDocument serializes with its own argument instead.
		/// </summary>
		protected readonly TimeZone _timeZone;
		private const string STR_COMPANY = "company";
		private const string STR_SESSION = "session";
		#endregion
		#region CONSTRUCTOR
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="indexName">Nombre del indice donde se guardaran los metadatos.</param>
		/// <param name="guidDocument">Identificador del documento.</param>
		/// <param name="timeZone">Huso horario</param>
		public DocumentAuxiliarFolios(string indexName, Guid guidDocument, TimeZone timeZone)
			: base(guidDocument, indexName)
		{
			_document = new RepAuxFol();
			_pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
			_timeZone = timeZone;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="indexName">Nombre del indice donde se guardaran los metadatos.</param>
		/// <param name="guidDocument">Identificador del documento.</param>
		/// <param name="document">Datos del documento.</param>
		/// <param name="timeZone">Huso horario.</param>
		public DocumentAuxiliarFolios(string indexName, Guid guidDocument, RepAuxFol document, TimeZone timeZone)
			: base(guidDocument, indexName)
		{
			_document = new RepAuxFol();
			_pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
			// A hit on the quoted term guid:<GUID> means a stored version exists and takes
			// precedence over the document passed in.
			var fileData = _serviceIndex.SearchDocument(indexName, "\"guid:" + guidDocument + "\"");
			if (fileData.rows.Count() > 0)
			{
				// Helper built with the three-argument constructor, so loading the stored version
				// does not repeat this search.
				var currentDocument = new DocumentAuxiliarFolios(indexName, guidDocument, timeZone);
				SetDocument((RepAuxFol)currentDocument.GetDocument());
				GetMetadata();
			}
			else
			{
				// Nothing stored yet: the passed report becomes _document as it is.
				SetDocument(document);
			}
			_timeZone = timeZone;
		}
		#endregion
		#region METODOS
		/// <summary>
		/// Devueleve el Documento, especifico de este tipo.
		/// </summary>
		/// <returns></returns>
		public IDocumentBase GetComprobante()
		{
			return _document;
		}
		/// <summary>
		/// Devueleve el Documento, especifico de este tipo.
		/// </summary>
		/// <returns></returns>
		public IDocumentBase GetDocument()
		{
			// An empty report is returned only if loading is skipped; any failure is logged and
			// rethrown as code 12201.
			var document = new RepAuxFol();
			try
			{
				GetMetadata();
				SetDocument(_metaDocument);
				document = _document;
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAuxiliarFolios.GetDocument", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
			}
			return document;
		}
		/// <summary>
		/// Establece los valores de el Documento Digital.
		/// </summary>
		/// <param name="document">Datos de entrada para establecer los nuevos valores.</param>
		public void SetDocument(Metadata document)
		{
			try
			{
				_metaDocument = document;
				// Two deserializations: first the envelope, then its Body as RepAuxFol; an error
				// in either is rethrown as code 12202.
				Document docBody = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
				_document = Serializer.DeserializeObject<RepAuxFol>(Serializer.SerializeObject(docBody.Body));
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAuxiliarFolios.SetDocument", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
			}
		}

		private void SetDocument(RepAuxFol document)
		{
			try
			{
				_document = document;
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAuxiliarFolios.SetDocument", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
			}
		}

		/// <summary>
		/// Establece los valores del cuerpo del documento para serializarlo posteriormente en la tabla de metadatos.
		/// </summary>
		public void SetDocumentBody()
		{
			try
			{
				Document docBody = new Document();

				// Body is the XML from SerializeDocument using _timeZone, marked uncompressed with
				// type AuxiliarFolios, and the serialized envelope replaces
				// _metaDocument.Document.
				docBody.Body = Serializer.GetXMLElement(SerializeDocument());
				docBody.Compressed = false;
				docBody.Type = DocumentType.AuxiliarFolios;


				_metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(docBody));

			}
			catch (Exception ex)
			{
				string s = ex.Message + " | ";
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex), "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAuxiliarFlios.SetDocumentBody", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
			}
		}
		/// <summary>
		/// Valida el documento contra su esquema.
		/// </summary>
		/// <param name="timeZone">Huso horario.</param>
		/// <returns></returns>
		public ValidateXMLResponse ValidateDocument(TimeZone timeZone)
		{
			string xmlData = string.Empty;
			// Serializes with the time zone given here, checks both the object and that XML
			// against the schema, and throws code 12023 with the joined messages on any error; on
			// success the XML is returned in xmlValid.
			xmlData = FiscalDocumentSerializer.SerializeAuxiliarFolios(_document, timeZone);

			ValidateXMLResponse response = new ValidateAuxiliarFolios().ValidaComprobante(_document, xmlData, _pathXSD);
			if (response.HasError)
			{
				throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), "12023", new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
			}
			response.xmlValid = xmlData;
			return response;
		}
		/// <summary>
		/// Establece los Metadatos a utilizar.
		/// </summary>
		public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
		{
			// Must run first so the envelope written below matches the current _document.
			SetDocumentBody();
			// Only when true is the status written, as its enum name, into an EstatusDocumento
			// parameter.
			if (setStatusFromDb)
			{
				var _status = MetadataEstatus.Undefined;
				_status = status;
				MetadataAppParam param = new MetadataAppParam
				{
					AppType = MetadataAppType.EstatusDocumento,
					ValueProperty = _status.ToString()
				};
				SetMetadataApp(param);
			}
			// Stamped after the body and status so the serialized string s includes them;
			// TimeStamp is local time.
			_metaDocument.Hash = GetHash();
			_metaDocument.TimeStamp = DateTime.Now;
			_metaDocument.Type = MetadataType.AuxiliarFolios;
			_metaDocument.GuidDocument = GuidDocument.ToString();

			string s = Serializer.SerializeObject(_metaDocument);

			// An existing entry is updated through the GUID query; otherwise a new GUID.xml file
			// is indexed.
			var fileData = _serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument + "\"");

			if (fileData.rows.Count() > 0)
				_serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument + "\"", GuidDocument + ".xml", Utils.EncodeTo64(s));
			else
				_serviceIndex.IndexFile(_indexName, GuidDocument + ".xml", Utils.EncodeTo64(s));
		}

		public override Metadata GetMetadata()
		{
			// The base class loads the metadata and SetDocument unpacks it into _document; an
			// unpacking failure is rethrown as code 12103.
			Metadata document = base.GetMetadata();
			try
			{
				SetDocument(document);
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAuxiliarFolios.GetMetadata", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
			}
			return document;
		}

		public string SerializeDocument()
		{
			return FiscalDocumentSerializer.SerializeAuxiliarFolios(_document, _timeZone);
		}

		public void SetMetadataAppAccounting(AdditionalAccounting value)
		{
			try
			{
				// A null value does nothing.
				if (value != null)
				{
					MetadataAppParam param = new MetadataAppParam
					{
						AppType = MetadataAppType.Accounting,
						ValueProperty = value
					};
					SetMetadataApp(param);
					// With Lucene storage, the whole metadata is rewritten by the parameterless
					// SetMetadata; with any other storage, only the accounting parameter is sent
					// through DigitalStorage.SetMetadataAppWOSession for this index and GUID. Any
					// failure is rethrown as code 12109.
					if (StorageTypeList.getActualStorageName(_indexName, STR_COMPANY, false).Equals("Lucene"))
					{
						SetMetadata();
					}
					else
					{
						DigitalStorage ds = new DigitalStorage();
						ds.SetMetadataAppWOSession(_indexName, GuidDocument.ToString(), param.AppType, param.Value.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				string s = ex.Message + " | ";
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex), "ExceptionHandling", 1, 1, TraceEventType.Error, "SetMetadataAppAccounting", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", ex);
			}
		}
		#endregion
	}
}

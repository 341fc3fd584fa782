/*
 * Wraps a version 1.3 account auxiliary document (AuxiliarCtasSACI_1_3) so it can be stored as
 * metadata in an index, keyed by the document GUID. Loading runs from GetDocument to GetMetadata
 * and then SetDocument(Metadata), which unpacks the Body of the Document envelope held in
 * _metaDocument.Document into _document. Saving runs the other way: SetMetadata(status) rebuilds
 * the envelope from the serialized _document and stamps hash, time, type and GUID. It then either
 * updates the existing index entry or indexes a new file named GUID.xml, both holding the metadata
 * XML in base64.
 */
using DSLCommon;
using DSLCommon.Interface;
using DigitalStorage.Interface;
using SaciEntities.Sessions.Etc;
using System;
using System.Collections.Generic;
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
	public class DocumentAuxiliarCtas_1_3 : MetadataDocument, IDocument
	{
		#region VARIABLES
		/// <summary>
		///Contiene los datos del auxiliar de cuentas que se van a serializar.
		/// </summary>
		protected AuxiliarCtasSACI_1_3 _document;
		/// <summary>
		/// Schema path read from the DigitalStorage/AppSettings/PathXSD setting and handed to the
		/// validator by ValidateDocument.
		/// </summary>
		protected readonly string _pathXSD;
		/// <summary>
		/// Time zone used by SerializeDocument when the body is rebuilt; ValidateDocument takes its
		/// own time zone argument instead.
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
		public DocumentAuxiliarCtas_1_3(string indexName, Guid guidDocument, TimeZone timeZone)
			: base(guidDocument, indexName)
		{
			_document = new AuxiliarCtasSACI_1_3();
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
		public DocumentAuxiliarCtas_1_3(string indexName, Guid guidDocument, AuxiliarCtasSACI_1_3 document, TimeZone timeZone)
			: base(guidDocument, indexName)
		{
			_document = new AuxiliarCtasSACI_1_3();
			_pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
			// A hit on the quoted term guid:<GUID> means the document was stored before.
			var fileData = _serviceIndex.SearchDocument(indexName, "\"guid:" + guidDocument + "\"");
			if (fileData.rows.Count() > 0)
			{
				// Helper built with the three-argument constructor, so its GetDocument loads the
				// stored version without repeating this search.
				var currentDocument = new DocumentAuxiliarCtas_1_3(indexName, guidDocument, timeZone);

				// With an SQL backend, the passed document is kept after a serializer round trip
				// and the found rows go to SetMetadata(List<string>). With any other backend, the
				// stored document replaces the passed one and this instance loads its own
				// metadata.
				if (StorageTypeList.getActualStorageName(_indexName, STR_COMPANY, false) == "SQL")
				{
					_document = Serializer.DeserializeObject<AuxiliarCtasSACI_1_3>(Serializer.SerializeObject(document));
					SetMetadata(fileData.rows);
				}
				else
				{
					SetDocument((AuxiliarCtasSACI_1_3)currentDocument.GetDocument());
					GetMetadata();
				}

			}
			else
			{
				SetDocument(document);
			}
			_timeZone = timeZone;
		}

		private void SetMetadata(List<string> data)
		{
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
			// Any failure while loading is logged and rethrown as code 12201, so callers get
			// either the loaded document or an exception.
			var document = new AuxiliarCtasSACI_1_3();
			try
			{
				GetMetadata();
				// GetMetadata has just set _metaDocument; unpacking it again keeps _document in
				// step with it.
				SetDocument(_metaDocument);
				document = _document;
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAuxiliarCtas.GetDocument", null));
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
				// The stored XML is read first as the Document envelope, then its Body as the
				// account auxiliary; a failure in either stage is rethrown as code 12202.
				Document docBody = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
				_document = Serializer.DeserializeObject<AuxiliarCtasSACI_1_3>(Serializer.SerializeObject(docBody.Body));
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAuxiliarCtas.SetDocument", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
			}
		}

		private void SetDocument(AuxiliarCtasSACI_1_3 document)
		{
			try
			{
				_document = document;
			}
			catch(Exception ex)
			{
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAuxiliarCtas.SetDocument", null));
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

				// Body holds the fiscal XML built with _timeZone and is marked uncompressed with
				// type AUXILIAR_CTAS; the envelope is then serialized into _metaDocument.Document.
				docBody.Body = Serializer.GetXMLElement(SerializeDocument());
				docBody.Compressed = false;
				docBody.Type = DocumentType.AUXILIAR_CTAS;


				_metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(docBody));

			}
			catch (Exception ex)
			{
				string s = ex.Message + " | ";
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex), "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAuxiliarCtas.SetDocumentBody", null));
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
			// Uses the time zone passed here, not _timeZone; on any validation error the joined
			// messages are thrown with code 12023, otherwise the validated XML is returned in
			// xmlValid.
			xmlData = FiscalDocumentSerializer.SerializeAuxiliarCtas_1_3(_document, timeZone);

			ValidateXMLResponse response = new ValidateAuxiliarCtas_1_3().ValidaComprobante(_document, xmlData, _pathXSD);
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
			// Rebuilt first so the envelope written below reflects the current _document.
			SetDocumentBody();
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
			// Set after the body and status so the serialized string s carries them; TimeStamp is
			// local time.
			_metaDocument.Hash = GetHash();
			_metaDocument.TimeStamp = DateTime.Now;
			_metaDocument.Type = MetadataType.AuxiliarCtas;
			_metaDocument.GuidDocument = GuidDocument.ToString();

			string s = Serializer.SerializeObject(_metaDocument);

			// The same GUID query used by the constructor decides between update and first
			// indexing.
			var fileData = _serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument + "\"");

			if (fileData.rows.Count() > 0)
				_serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument + "\"", GuidDocument + ".xml", Utils.EncodeTo64(s));
			else
				_serviceIndex.IndexFile(_indexName, GuidDocument + ".xml", Utils.EncodeTo64(s));
		}

		public override Metadata GetMetadata()
		{
			// The base class loads the metadata and SetDocument unpacks it into _document; an
			// unpacking failure becomes code 12103.
			Metadata document = base.GetMetadata();
			try
			{
				SetDocument(document);
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAuxiliarCtas.GetMetadata", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
			}
			return document;
		}

		public string SerializeDocument()
		{
			return FiscalDocumentSerializer.SerializeAuxiliarCtas_1_3(_document, _timeZone);
		}

		public void SetMetadataAppAccounting(AdditionalAccounting value)
		{
			try
			{
				// A null value is ignored; otherwise the Accounting parameter is added and the
				// parameterless SetMetadata persists it, with any failure rethrown as code 12109.
				if (value != null)
				{
					MetadataAppParam param = new MetadataAppParam
					{
						AppType = MetadataAppType.Accounting,
						ValueProperty = value
					};
					SetMetadataApp(param);

					SetMetadata();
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

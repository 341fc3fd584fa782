/*
 * Holds a Retenciones document beside the Metadata kept by the MetadataDocument base, converting
 * between the two and validating the document against an XSD whose path comes from the PathXSD
 * setting. Writing runs SetDocumentBody, which serializes the document with the stored time zone
 * into an uncompressed Comprobante envelope in the metadata. SetMetadata then optionally adds an
 * Estatus app entry and stamps hash, time, type and GUID. Reading runs the GetMetadata override,
 * which loads through the base and passes the result to SetDocument(Metadata) to rebuild
 * _document.
 */
using DSLCommon;
using Metadata = DSLCommon.Metadata;
using MetadataDocumentRef = DSLCommon.MetadataDocumentRef;
using MetadataAppType = DSLCommon.MetadataAppType;
using DSLCommon.CFDI;
using DSLCommon.Interface;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using SaciEntities.Sessions.Etc;
using TorvoTo.DigitalStorageServices;
using System;
using System.Reflection;
using Convert = System.Convert;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;
using TraceEventType = System.Diagnostics.TraceEventType;


namespace StorageBaseEntities
{
    public class DocumentRetenciones : MetadataDocument, IDocument
	{
		#region Declaraciones

		/// <summary>
		/// Never null after construction, because both constructors start from an empty
		/// Retenciones.
		/// </summary>
		protected Retenciones _document;
		protected readonly string _pathXSD;
		/// <summary>
		/// Time zone used by SerializeDocument and therefore by SetDocumentBody; the
		/// ValidateDocument methods take their own.
		/// </summary>
		protected readonly TimeZone _timeZone;

		#endregion

		#region .ctor

		/// <summary>
		/// Both constructors read the XSD path from configuration and keep the time zone for later
		/// serialization.
		/// </summary>
		public DocumentRetenciones(string indexName, Guid guidDocument, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new Retenciones();
            _pathXSD =
                (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
			_timeZone = timeZone;
        }

		public DocumentRetenciones(string indexName, Guid guidDocument, Retenciones document, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new Retenciones();
            // A null document keeps the empty Retenciones created just above.
            if (document != null)
                SetDocument(document);
            _pathXSD =
                (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
			_timeZone = timeZone;
        }

		#endregion

		#region Métodos

		/// <summary>
		/// Returns the held document without loading anything from storage.
		/// </summary>
		public IDocumentBase GetComprobante()
		{
			return this._document;
		}

        /// <summary>
        /// Obtiene el documento del storage
        /// </summary>
        public IDocumentBase GetDocument()
		{
			var document = new Retenciones();
			try
			{
				// Any failure here, including a 12103 already raised by GetMetadata, is rethrown
				// as 12201.
				GetMetadata();
				SetDocument(_metaDocument);

				document = _document;
			}
			catch (Exception ex)
			{
				// Logs the detailed message with its stack trace before wrapping.
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "RetencionesGetDocument", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
			}
			return document;
		}

		public void SetDocument(Metadata document)
		{
			try
			{
				// Assigned before parsing, so a failure leaves the new metadata paired with the
				// previous _document.
				_metaDocument = document;
				// Two round-trips: the embedded XML becomes a Document envelope, then its Body
				// becomes the Retenciones; a failure in either raises 12202.
				var documentRetencion = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
				this._document = Serializer.DeserializeObject<Retenciones>(Serializer.SerializeObject(documentRetencion.Body));
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "RetencionesSetDocument", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
			}
		}

		private void SetDocument(Retenciones document)
		{
			try
			{
				_document = document;
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "RetencionesSetDocument", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
			}
		}

		public void SetDocumentBody()
		{
			try
			{
				// SerializeDocument gives the fiscal XML text, which is parsed into the Body
				// element; the envelope is then serialized again into _metaDocument.Document.
				Document document = new Document()
				{
					Body = Serializer.GetXMLElement(SerializeDocument()),
					Compressed = false,
					Type = DocumentType.Comprobante
				};
				_metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(document));
			}
			catch (Exception ex)
			{
				string messageEx = ex.Message + " | ";
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex), "ExceptionHandling", 1, 1, TraceEventType.Error, "RetencionesSetDocumentBody", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
			}
		}

		/// <summary>
		/// Valida que el documento este correcto para poder guardar en el storage
		/// En caso de que se guarde el addenda es necesario volverla a pasar a formato xml para enviarla a un pac o usarla en la representacion impresa
		/// </summary>
		public ValidateXMLResponse ValidateDocument(TimeZone timeZone)
		{
			var xmlContent = string.Empty;
			// Serializes with the time zone passed in, not the stored one, and validates both the
			// object and its XML.
			xmlContent = FiscalDocumentSerializer.SerializeRetenciones(_document, timeZone);
			var validaXml = new Validator.ValidateRetenciones().ValidaComprobante(_document, xmlContent, _pathXSD);
			if (validaXml.HasError)
			{
				// Errors throw with the fixed code 12023 and all messages joined; on success the
				// validated XML is returned in xmlValid.
				throw new ExceptionDSL(validaXml.GetErrorMessageFromArray(validaXml.ErrorMessage), "12023", new Exception(validaXml.GetErrorMessageFromArray(validaXml.ErrorMessage)));
			}
            validaXml.xmlValid = xmlContent;
            return validaXml;
		}

        /// <summary>
        /// Valida que el documento este correcto para poder guardar en el storage
        /// En caso de que se guarde el addenda es necesario volverla a pasar a formato xml para enviarla a un pac o usarla en la representacion impresa
        /// </summary>
        public ValidateXMLResponse ValidateDocumentRemoveAddenda(TimeZone timeZone)
        {
            // The addenda is detached so the XML is validated without it, and restored once
            // validation finishes, even if it throws.
            var xmlContent = string.Empty;
            var tempAddenda = new RetencionesAddenda();
            if (_document.Addenda != null)
            {
                // Only the Any content is copied into a fresh addenda holder before the addenda is
                // detached.
                tempAddenda.Any = _document.Addenda.Any;
                _document.Addenda = null;
            }
            try
            {
                xmlContent = FiscalDocumentSerializer.SerializeRetenciones(_document, timeZone);
                // Unlike ValidateDocument, the serialized text is passed through GetComprobanteXML
                // before validation, and that output is what xmlValid returns.
                xmlContent = FiscalDocumentSerializer.GetComprobanteXML(xmlContent, timeZone);
                var validaXml = new Validator.ValidateRetenciones().ValidaComprobante(_document, xmlContent, _pathXSD);
                if (validaXml.HasError)
                {
                    throw new ExceptionDSL(validaXml.GetErrorMessageFromArray(validaXml.ErrorMessage), "12023", new Exception(validaXml.GetErrorMessageFromArray(validaXml.ErrorMessage)));
                }
                validaXml.xmlValid = xmlContent;
                return validaXml;
            }
            finally
            {
                if (tempAddenda.Any != null)
                {
                    _document.Addenda = tempAddenda;
                }
            }
        }

        /// <summary>
        /// Guarda la metadata en el storage
        /// </summary>
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            SetDocumentBody();
            // With the flag false, no Estatus entry is written; otherwise the given status is
            // written as an Estatus app entry under its enum name.
            if (setStatusFromDb)
            {
                MetadataEstatus metadataStatus = MetadataEstatus.NoDefinido;
                metadataStatus = status;
                // ValueProperty holds the status name as a string, such as NoDefinido.
                MetadataAppParam metadataApp = new MetadataAppParam()
                {
                    AppType = MetadataAppType.Estatus,
                    ValueProperty = metadataStatus.ToString()
                };
                base.SetMetadataApp(metadataApp);
            }
            // Stamped after the body is written and the status entry added.
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.Retenciones;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            string jsonMetaData = Serializer.SerializeObject(_metaDocument);
        }

        public void SetMetadata(string tempPath, bool setStatusFromDb = true)
        {
            // Same sequence as the overload above, except that the status is fetched rather than
            // passed in.
            SetDocumentBody();
            if (setStatusFromDb)
            {
                //Obtiene el estatus del documento 
                var documentStatus = new DocumentStatusDS(GuidDocument, _indexName)
                                     .GetDocumentStatus();

                MetadataEstatus metadataStatus = MetadataEstatus.NoDefinido;
                // The status is looked up by document GUID and index name; a status code with no
                // matching MetadataEstatus member falls back to NoDefinido.
                if (Enum.IsDefined(typeof(MetadataEstatus), documentStatus.Status))
                {
                    metadataStatus = (MetadataEstatus)documentStatus.Status;
                }

                MetadataAppParam metadataApp = new MetadataAppParam()
                {
                    AppType = MetadataAppType.Estatus,
                    ValueProperty = metadataStatus.ToString()
                };
                base.SetMetadataApp(metadataApp);                
            }
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.Retenciones;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            string jsonMetaData = Serializer.SerializeObject(_metaDocument);
        }

        /// <summary>
        /// Obtiene y establece la metadata.
        /// </summary>
        public override Metadata GetMetadata()
		{
			// Errors from the base load propagate unwrapped; only failures while rebuilding
			// _document become 12103.
			Metadata metaDocument = base.GetMetadata();
			try
			{
				SetDocument(metaDocument);
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "RetencionesGetMetadata", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
			}
			return metaDocument;
		}

		public string SerializeDocument()
		{
			// Uses the time zone fixed at construction.
			return FiscalDocumentSerializer.SerializeRetenciones(_document, _timeZone);
		}

		public void SetMetadataAppRetenciones(AdditionalRetenciones value)
		{
			try
			{
				// A null value does nothing. Otherwise the AdditionalRetenciones object is stored
				// as a RetencionesPagoExteriorFileName app entry and base.SetMetadata runs, with
				// any failure raised as 12109.
				if (value != null)
				{
					MetadataAppParam documentAdditional = new MetadataAppParam()
					{
						AppType = MetadataAppType.RetencionesPagoExteriorFileName,
						ValueProperty = value
					};
					base.SetMetadataApp(documentAdditional);
					base.SetMetadata();
				}
			}
			catch (Exception ex)
			{
				string messageEx = ex.Message + " | ";
				Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex), "ExceptionHandling", 1, 1, TraceEventType.Error, "SetMetadataAppRetenciones", null));
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", ex);
			}
		}

		#endregion
	}
}

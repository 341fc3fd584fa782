/*
 * Holds an Acuse document and loads it from a stored metadata record by the same route as the
 * accounting class. GetDocument calls the overridden GetMetadata, which fetches the record and
 * unpacks its Document envelope's Body into an Acuse. SetDocumentBody does the reverse, packing
 * the plain serialized Acuse back into _metaDocument; no time zone is involved. ValidateDocument
 * checks the serialized XML against schemas under the configured path. Errors are logged with the
 * exception message only and rethrown as ExceptionDSL codes.
 */
using DSLCommon;
using DSLCommon.CFDI;
using DSLCommon.Interface;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Xml;

namespace StorageBaseEntities
{
	public class DocumentAcuse : MetadataDocument, IDocument
	{
		/// <summary>
		/// Current Acuse; replaced by the SetDocument overloads and read by ValidateDocument and
		/// SerializeDocument.
		/// </summary>
		protected Acuse _document;
		/// <summary>
		/// Schema folder from the "PathXSD" setting, passed to ValidateAcuseDocument.
		/// </summary>
		protected readonly string _pathXSD;

		public DocumentAcuse(string indexName, Guid guidDocument) : base(guidDocument, indexName)
		{
			_document = new Acuse();

			_pathXSD = _config.GetValue("DigitalStorage", "AppSettings", "PathXSD").ToString();
		}

		/// <summary>
		/// The supplied Acuse replaces the placeholder through the protected overload, matched by
		/// the argument's static type.
		/// </summary>
		public DocumentAcuse(string indexName, Guid guidDocument, Acuse document) : base(guidDocument, indexName)
		{
			_document = new Acuse();

			_pathXSD = _config.GetValue("DigitalStorage", "AppSettings", "PathXSD").ToString();
			SetDocument(document);
		}

		#region Interface IDocument Members

		/// <summary>
		/// Gets the document.
		/// </summary>
		/// <returns></returns>
		public IDocumentBase GetDocument()
		{
			Acuse document = new Acuse();

			try
			{
				// GetMetadata's SetDocument call sets _metaDocument to the fetched record, so the
				// next line unpacks that record again.
				GetMetadata();
				SetDocument(_metaDocument);
				document = _document;
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry { Message = ex.Message, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "AcuseGetDocument" });
				// The original exception is not attached; only the log keeps its message.
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201");
			}

			return document;
		}

		/// <summary>
		/// Sets the document.
		/// </summary>
		/// <param name="document">The document.</param>
		public void SetDocument(Metadata document)
		{
			try
			{
				_metaDocument = document;
				// Record Document → Document envelope → Body → Acuse, each step a
				// serialize/deserialize round trip. _metaDocument is set even if a later step
				// throws.
				Document iDDField = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
				_document = Serializer.DeserializeObject<Acuse>(Serializer.SerializeObject(iDDField.Body));
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry { Message = ex.Message, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "AcuseGetDocument" });
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202");
			}
		}

		/// <summary>
		/// Protected, so subclasses can assign a document directly without going through metadata.
		/// </summary>
		protected void SetDocument(Acuse document)
		{
			try
			{
				_document = document;
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry { Message = ex.Message, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "AcuseSetDocument" });
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203");
			}
		}

		public void SetDocumentBody()
		{
			try
			{
				// Plain serialization of the Acuse becomes an uncompressed XML body; the
				// serialized envelope becomes the record's Document. _metaDocument must already be
				// set.
				Document iDDField = new Document { Body = Serializer.GetXMLElement(SerializeDocument()), Compressed = false, Type = DocumentType.XML };
				_metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(iDDField));
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry { Message = ex.Message, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "CFDISetDocument" });
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
			}
		}

        public ValidateXMLResponse ValidateDocument()
        {
            string xmlString = string.Empty;
            // Same serialization as SerializeDocument; this text is validated and returned in
            // xmlValid.
            xmlString = Serializer.SerializeObject(_document);
            Validator.ValidateAcuse validadorAcuse = new Validator.ValidateAcuse();
            ValidateXMLResponse validationResp = validadorAcuse.ValidateAcuseDocument(xmlString, _pathXSD);
            if (validationResp.HasError)
            {
                // Thrown with code 12023 when the validator reports errors; no inner exception, no
                // log.
                throw new ExceptionDSL(validationResp.GetErrorMessageFromArray(validationResp.ErrorMessage), "12023");
            }
            validationResp.xmlValid = xmlString;
			return validationResp;
		}

		public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
		{
		}
		#endregion

		#region Métodos privados

		/// <summary>
		/// Gets the metadata.
		/// </summary>
		/// <returns></returns>
		public override Metadata GetMetadata()
		{
			// Base fetch failures propagate unwrapped; unpacking failures arrive as 12202 and are
			// rethrown as 12103.
			Metadata metadata = base.GetMetadata();
			try
			{
				SetDocument(metadata);
			}
			catch (Exception ex)
			{
				Logger.Write(new LogEntry { Message = ex.Message, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "AcuseGetMetadata" });
				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103");
			}

			return metadata;
		}
		public string SerializeDocument()
		{
			// No time zone is applied, unlike the accounting document's serializer.
			return Serializer.SerializeObject(_document);
		}
		#endregion
	}
}

/*
 * Wraps an accounting policy document (Polizas_1_1) that is stored as a metadata record in a
 * search index, converting between the typed document and the XML body held inside that record.
 * Loading runs GetMetadata into SetDocument(Metadata), which unwraps Metadata.Document into a
 * Document envelope and then turns its Body into _document. Saving runs SetMetadata into
 * SetDocumentBody and SerializeDocument, which wrap the serialized _document back into
 * _metaDocument before it is hashed, stamped and written to the index. _document and the inherited
 * _metaDocument are the shared state, and SetDocumentBody writes into _metaDocument, so that
 * record must exist before saving. Failures are logged and rethrown as ExceptionDSL with an error
 * code for each operation.
 */
using System;
using System.Linq;
using DSLCommon;
using SaciEntities.Sessions.Etc;
using StorageBaseEntities;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Validator;
using System.Diagnostics;
using DigitalStorage.Interface;
using UtilsCryptography;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;

namespace DigitalStorage.Documents
{
	public class DocumentAccounting : MetadataDocument, global::DigitalStorage.Interface.IDocument
	{
		#region Constant properties 
			/// <summary>
			/// Passed as the scope argument when looking up which storage backend serves the index
			/// in SetMetadataAppAccounting.
			/// </summary>
			private const string STR_COMPANY = "company";
            private const string STR_SESSION = "session";

		#endregion
		
		#region Protected properties
			/// <summary>
			/// Typed policy document; every load path replaces it by deserializing the Body of the
			/// stored Document envelope.
			/// </summary>
			protected DSLCommon.CFDI.Polizas_1_1 _document;
			/// <summary>
			/// XSD location read from configuration in both constructors and handed to the
			/// validator in ValidateDocument.
			/// </summary>
			protected readonly string _pathXSD;
            /// <summary>
            /// Time zone used by SerializeDocument, and so by SetDocumentBody, when rendering the
            /// document for storage.
            /// </summary>
            protected readonly TimeZone _timeZone;
		#endregion
		
		/// <summary>
		/// Constructor
		/// </summary>
        public DocumentAccounting(string indexName, Guid guidDocument, TimeZone timeZone)
            : base(guidDocument, indexName)
		{
			// Starts with an empty document and does not read the index; callers load the stored
			// content later through GetDocument or GetMetadata.
			_document = new DSLCommon.CFDI.Polizas_1_1();
			//Read from config the pathXSD
			_pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
		}

        public DocumentAccounting(string indexName, Guid guidDocument, DSLCommon.CFDI.Polizas_1_1 document, TimeZone timeZone)
            : base(guidDocument, indexName)
		{
			_document = new DSLCommon.CFDI.Polizas_1_1();
			//Read from config the pathXSD
			_pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");

			// Looks for an existing record whose quoted "guid:<guid>" term matches; any hit means
			// the stored version wins and the document argument is ignored.
			if( _serviceIndex.SearchDocument( indexName, "\"guid:"+guidDocument.ToString()+"\"" ).rows.Count() > 0 )
			{
                // A temporary instance for the same guid loads the stored document through its own
                // GetDocument, which is then copied into this instance.
                DocumentAccounting dAccounting = new DocumentAccounting(indexName, guidDocument, timeZone);
                SetDocument((DSLCommon.CFDI.Polizas_1_1)dAccounting.GetDocument());
                // Loads this instance's _metaDocument as well and re-parses _document from it, so
                // both fields come from the same stored record.
                GetMetadata();
			}
			else
			{
			    SetDocument(document);
			}
            _timeZone = timeZone;
		}

        /// <summary>
        /// Returns the in-memory document as it stands, without reloading from the index as
        /// GetDocument does.
        /// </summary>
        public DSLCommon.Interface.IDocumentBase GetComprobante()
        {
            return _document;
        }

		/// <summary>
		/// Obtiene el documento
		/// </summary>
		/// <returns></returns>
        public DSLCommon.Interface.IDocumentBase GetDocument()
		{
            DSLCommon.CFDI.Polizas_1_1 document = new DSLCommon.CFDI.Polizas_1_1();
			try
			{
				// GetMetadata already parses the record into _document; the next line parses
				// _metaDocument again so any later change to it is reflected.
				GetMetadata();
				//Se vuelve a llenar el objeto obtenido de metadata en caso de que despues de la obtencion se haya modificado
				SetDocument( _metaDocument );
				document = _document;
			}
			catch (Exception ex)
			{
			Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " +
                    ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAccountingGetDocument"));

				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(DSLErrorHandler.ERROR_12_201).DalrirenMessage, DSLErrorHandler.ERROR_12_201, ex);
			}

			// On failure the method throws, so the empty document created at the start is never
			// returned.
			return document;
		}

		/// <summary>
        /// Llena el documento con el metadata que se obtuvo en getmetadata
		/// </summary>
		/// <param name="document"></param>
        public void SetDocument(DSLCommon.Metadata document)
		{
			try
			{
				_metaDocument = document;
				Document docBody;
				// Round-trips through the serializer to turn the raw XML element into a Document
				// envelope; the same trick then turns its Body into a Polizas_1_1.
				docBody = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<DSLCommon.CFDI.Polizas_1_1>(Serializer.SerializeObject(docBody.Body));
			}
			catch (Exception ex)
			{
			Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " +
                    ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAccountingSetDocument"));

				throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(DSLErrorHandler.ERROR_12_202).DalrirenMessage, DSLErrorHandler.ERROR_12_202, ex);
			}
		}

        private void SetDocument(DSLCommon.CFDI.Polizas_1_1 document)
        {
            try
            {
                _document = document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " +
                        ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAccountingSetDocument"));

                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(DSLErrorHandler.ERROR_12_203).DalrirenMessage, DSLErrorHandler.ERROR_12_203, ex);
            }
        }

        public void SetDocumentBody()
        {
            try
            {
                Document documentBody = new Document();

                // Serializes _document with the instance time zone and stores it as the envelope
                // body, uncompressed and typed GEN.
                documentBody.Body = Serializer.GetXMLElement(this.SerializeDocument());
                documentBody.Compressed = false;
                documentBody.Type = DocumentType.GEN;

                // Replaces the body of _metaDocument, so this must run before the record is hashed
                // or serialized.
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(documentBody));
            }
            catch (Exception ex)
            {
                string strError = ex.Message + " | ";
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex),
                    "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAccountingSetDocumentBody"));

                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(DSLErrorHandler.ERROR_12_203).DalrirenMessage, DSLErrorHandler.ERROR_12_203, ex);
            }
        }

		/// <summary>
		/// Valida el documento
		/// </summary>
		/// <returns></returns>
        public ValidateXMLResponse ValidateDocument(TimeZone timeZone)
		{
			string strXML = string.Empty;

            // Serializes with the time zone passed in rather than _timeZone, so the validated XML
            // can differ from what SerializeDocument stores.
            strXML = FiscalDocumentSerializer.SerializeAccounting(this._document, timeZone);

			Validator.ValidateAccounting validateAccountingPolicy = new Validator.ValidateAccounting();

			ValidateXMLResponse response = validateAccountingPolicy.ValidaComprobante(this._document, strXML, this._pathXSD);
			// Any validation error is raised as ERROR_12_023 with the joined messages; only a
			// clean response gets the XML attached and returned.
			if(response.HasError)
			{
				throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), DSLErrorHandler.ERROR_12_023, new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
			}

			//add XML to Metadata
			response.xmlValid = strXML;

			return response;
		}

		public void SetMetadata( MetadataEstatus status, bool setStatusFromDb = true )
		{
			// Refreshes the stored body from the current _document before any other metadata is
			// set or hashed.
			this.SetDocumentBody();

			// When the flag is false, no status application parameter is added and any existing
			// one is left as it is.
			if(setStatusFromDb)
			{
			    var value = MetadataEstatus.TMP;
                value = status;
				MetadataAppParam metadataApp = new MetadataAppParam();
                metadataApp.AppType = MetadataAppType.STATUS_S;
                metadataApp.ValueProperty = value.ToString();
				this.SetMetadataApp( metadataApp );
			}

			//Gets the hash of the document to classify it
			_metaDocument.Hash = GetHash();

			//gets the system timestamp
			_metaDocument.TimeStamp = DateTime.Now;

            //added default type accounting
            _metaDocument.Type = MetadataType.POL;
			//Get guid
			_metaDocument.GuidDocument = GuidDocument.ToString();

			// The whole record is serialized after the hash, timestamp, type and guid are set,
			// then Base64-encoded for the index call.
			string serializedDocument = Serializer.SerializeObject(_metaDocument);

            // Updates the file if a record with this guid already exists, otherwise indexes a new
            // "<guid>.xml" file, so repeated saves do not duplicate records.
            if( _serviceIndex.SearchDocument( _indexName, "\"guid:"+GuidDocument.ToString()+"\"" ).rows.Count() > 0 )
            {
                _serviceIndex.UpdateFile( _indexName, "\"guid:"+GuidDocument.ToString()+"\"", GuidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(serializedDocument) );
			}
			else
			{
				_serviceIndex.IndexFile( _indexName, GuidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(serializedDocument) );
			}
		}

		/// <summary>
		/// Sets metadata to the document
		/// </summary>
        public void SetMetadataAppAccounting( DSLCommon.AdditionalAccounting additionalAccounting )
		{
			try
			{
                // A null argument makes this a no-op: nothing is stored and no exception is
                // thrown.
                if (additionalAccounting != null)
				{
                    MetadataAppParam dalriren = new MetadataAppParam();
					dalriren.AppType = MetadataAppType.ACCOUNTING_P;
				    dalriren.ValueProperty = additionalAccounting;
					this.SetMetadataApp( dalriren );
					// With the Lucene backend the base class persists the whole metadata; any
					// other backend stores only this application parameter by guid, without a
					// session.
					if (StorageTypeList.getActualStorageName(_indexName, STR_COMPANY, false).Equals("Lucene"))
					{
						base.SetMetadata();
					}
					else
					{
						DigitalStorage digitalStorage = new DigitalStorage();
						digitalStorage.SetMetadataAppWOSession(_indexName, GuidDocument.ToString(), dalriren.AppType, dalriren.Value.ToString());
					}
				}
			}
			catch( Exception ex )
			{
				string strError = ex.Message + " | ";
			Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex),
																			"ExceptionHandling", 
																			1, 1, 
																			TraceEventType.Error,"SetMetadataAppAccounting"));

				throw new ExceptionDSL( DSLErrorHandler.DSLErrorConvert(DSLErrorHandler.ERROR_12_109).DalrirenMessage,	DSLErrorHandler.ERROR_12_109, ex );
			}
		}

		public override DSLCommon.Metadata GetMetadata()
		{
            // Called outside the try block, so its exceptions propagate unwrapped, while parse
            // failures below are rewrapped as ERROR_12_103.
            DSLCommon.Metadata metadata = base.GetMetadata();
			try
			{
                // Parses the fetched record into _metaDocument and _document, so calling
                // GetMetadata also reloads the typed document.
                SetDocument(metadata);
			}
			catch (Exception ex)
			{
			Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " +
                    ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAccountingGetMetadata"));

			throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(DSLErrorHandler.ERROR_12_103).DalrirenMessage, DSLErrorHandler.ERROR_12_103, ex);
			}
            return metadata;

		}

        public string SerializeDocument()
        {
            // Uses the time zone fixed at construction, so every stored body is rendered
            // consistently for this instance.
            return FiscalDocumentSerializer.SerializeAccounting(this._document, this._timeZone);
        }

	}
}

/*
 * Exposes two web operations that return a JSON body as a Stream, setting status, content type and
 * byte length on the current WebOperationContext response. GetTagList points the shared
 * DictionaryMapContext singleton at one company's dictionary, keeps the entries whose document
 * name contains the requested type, and serializes them. Unless the type is a certificate, it also
 * appends the METADATA entries. AddDocument splits a multipart body into parts, wraps each part in
 * Metadata XML, and inserts it through a stored procedure; for each insert that succeeds it also
 * writes the raw bytes to the content manager, and it builds a list of results, one per part. For
 * CFDI uploads it strips concepts, and for version 4.0 also the payment nodes, before the insert,
 * then handles them afterwards with separate utilities. StorageException becomes a 400 response
 * and other failures a 500; AddDocument also records the run's outcome in the provider semaphore
 * dictionary under a guid created for each request.
 */
using DSLCommon;
using DSLCommon.ErrorHandling;
using DigitalStorage.SQL.QM;
using IStorageRestService;
using AllaZa.CommonDC;
using AllaZa.CommonDC.ErrorHandling;
using AllaZa.Repository;
using AllaZa.Repository.Parameters;
using ConceptUtilities = Migrador.Common.ConceptUtilities;
using PaymentsUtilities = Migrador.Common.PaymentsUtilities;
using Newtonsoft.Json;
using TorvoTo.ConfigurationServices;
using SaciLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel.Web;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using ContentManager;


namespace AllaZa
{
    /// <summary>
    /// Clase principal que contiene los métodos para el almacenamiento de documentos
    /// </summary>
    public partial class Storage : IWebApiConfig
    {
        #region attributes

        private StoredProcOperations _storedProcOps;

        /// <summary>
        /// Set up in the constructor with the special connection string; AddDocument then switches
        /// it to the requesting company's connection with initConnStrCompany. State on this
        /// instance therefore changes with each AddDocument call.
        /// </summary>
        private ConnectionRepository _connRepo;

        private ConfigurationClient _config;

        /// <summary>
        /// Set on every response path of both operations, success and error alike, so clients
        /// always get JSON content type when a body is written.
        /// </summary>
        private string _contentTypeJson = "application/json";

        #endregion




        #region constructor

        /// <summary>
        /// Constructor por defecto de la clase
        /// </summary>
        public Storage()
        {
            // All three steps run once for each Storage instance; the repository starts with the
            // special connection string until a company-specific call replaces it.
            this._config = new ConfigurationClient();
            this._connRepo = new ConnectionRepository();
            this._connRepo.initConnStrSpecial();
        }

        #endregion






        #region GetTagList

        /// <summary>
        /// Metodo que interactua con el diccionario para consultar la lista de etiquetas que estan configurados en este.
        /// </summary>
        /// <param name="tipodocumento">Es el tipo de documento por el que nos vamos a guiar en el diccionario</param>
        /// <param name="guidempresa">Es el identificador del cliente con el que se interactua</param>
        /// <returns>Retorna una lista de etiquetas</returns>
        public Stream GetTagList(string guidempresa, string tipodocumento)
        {
            // The start entry is paired with a stop entry written only on the successful path; the
            // empty-result and error returns skip it.
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Inicia el servicio para obtener el listado de etiquetas", "Trace", 2, 1, SaciLog.TraceEventType.Start, "Storage", null));
            string stringJSON = string.Empty;
            try
            {
                // A StorageException thrown by this check lands in the first catch below and is
                // returned as a 400 carrying its details.
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, System.Reflection.MethodBase.GetCurrentMethod().Name, this);
                string pathDictionary = ConfigurationManager.AppSettings["DictionaryPath"];
                // Order matters: the singleton must be configured with this company and dictionary
                // path before Dictionay is read on the next lines, because both live on the same
                // shared instance.
                DictionaryMapContext.Instance.ConfigDictionary(new DigitalStorage.SQL.QM.Config.DataSources.ConfigQueryDataSource() { Diccionario = pathDictionary, GuidEmpresa = guidempresa });
                List<DigitalStorage.SQL.QM.ADD.Interface.IDiccionarioElement> xls = new List<DigitalStorage.SQL.QM.ADD.Interface.IDiccionarioElement>();

                var dictionaryMap = DictionaryMapContext.Instance.Dictionay;
                xls.AddRange(dictionaryMap.ToList());
                // Case-insensitive substring match, so a tipodocumento of "nomina" would keep
                // entries whose Documento is "Nomina" as well as "NominaPTU". A null Documento on
                // any entry throws and ends in the 500 path.
                var parts = xls.Where(d => d.Documento.ToLower().Contains(tipodocumento.ToLower())).ToList();
                // With no match the response is 204 and the method returns a null stream, so no
                // content type or length is set and no stop entry is logged.
                if (parts.Count == 0)
                {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
                    LoggerMessage<Storage>.loggerError(System.Reflection.MethodBase.GetCurrentMethod().Name, "El Documento no se encuentra en el ADD", this);
                    return null;
                }

                List<object> list = new List<object>();
                // Visible and Suma become booleans by a case-insensitive comparison with "si":
                // "Si" or "SI" give true, and any other text gives false. A null value throws and
                // ends in the 500 path.
                var partstList = (from x in parts select new { IdItem = x.IdItem, Etiqueta = x.Etiqueta, TipoDato = x.TipoDato, Orden = x.Orden, Descripcion = x.Descripcion, Agrupador = x.Agrupador, Visible = x.Visible.ToLower().Equals("si"), Suma = x.Suma.ToLower().Equals("si") }).ToList();
                list.AddRange(partstList);
                // The "certificado" check ignores case, but the METADATA filter inside is
                // case-sensitive. If tipodocumento itself matches the METADATA entries, for
                // example "metadata", the first filter already picked them up, so they are added
                // twice.
                if (!tipodocumento.ToLower().Contains("certificado"))
                {
                    var partsM = xls.Where(d => d.Documento.Contains("METADATA")).ToList();
                    var tagsM = (from x in partsM select new { IdItem = x.IdItem, Etiqueta = x.Etiqueta, TipoDato = x.TipoDato, Orden = x.Orden, Descripcion = x.Descripcion, Agrupador = x.Agrupador, Visible = x.Visible.ToLower().Equals("si"), Suma = x.Suma.ToLower().Equals("si") }).ToList();
                    list.AddRange(tagsM);

                }
                // Produces a JSON array of objects with IdItem, Etiqueta, TipoDato, Orden,
                // Descripcion, Agrupador, Visible and Suma; the type-specific tags come first,
                // followed by any METADATA tags.
                stringJSON = JsonConvert.SerializeObject(list);
            }
            catch (StorageException ex)
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Error: " + ex.Message, "Trace", 0, 1, SaciLog.TraceEventType.Critical, "Storage", null));
                stringJSON = JsonConvert.SerializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                byte[] errorBytes = Encoding.UTF8.GetBytes(stringJSON);
                WebOperationContext.Current.OutgoingResponse.ContentLength = errorBytes.Length;
                return new MemoryStream(errorBytes);
            }
            catch (Exception ex)
            {
                // Any exception other than StorageException, including failures while loading the
                // dictionary, is turned into a generic message by the error handler and returned
                // as a 500.
                StorageExceptionMsg exceptionMsg = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                stringJSON = JsonConvert.SerializeObject(exceptionMsg);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                byte[] errorBytes = Encoding.UTF8.GetBytes(stringJSON);
                WebOperationContext.Current.OutgoingResponse.ContentLength = errorBytes.Length;
                return new MemoryStream(errorBytes);
            }

            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name + "- Finaliza el servicio para obtener el listado de etiquetas", "Trace", 2, 1, SaciLog.TraceEventType.Stop, "Storage", null));
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            // ContentLength is taken from the UTF-8 byte count rather than the string length. For
            // example, "ó" is one character but two bytes, so using the string length would cut
            // the body short.
            byte[] responseBytes = Encoding.UTF8.GetBytes(stringJSON);
            WebOperationContext.Current.OutgoingResponse.ContentLength = responseBytes.Length;
            return new MemoryStream(responseBytes);
        }

        #endregion

        #region AddDocument

        /// <summary>
        /// Metodo que se encarga de guardar un documento en el ADD
        /// </summary>
        /// <param name="tipodocumento">Tipo de documento</param>
        /// <param name="guidempresa">Guid de la empresa que utiliza el método</param>
        /// <param name="documentcontent">Contenido del documento que se va a agregar</param>
        /// <returns>Retorna un objeto JSON con el resultado del documento almacenado en el ADD</returns>
        public Stream AddDocument(string guidempresa, string tipodocumento, Stream documentcontent)
        {
            Metadata metadata = new Metadata();
            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el servicio para agregar un nuevo documento", this);
            string stringJSON = string.Empty;
            string exceptionStringMsg = string.Empty;
            // Identifies this insertion run in the provider semaphore dictionary. The check below
            // and every later status write use the same guid, so they refer to the same entry.
            string guid = Guid.NewGuid().ToString();
            MetadataType metadtype;

            // local-name() tests ignore XML namespaces, so these paths find the Comprobante and
            // its Complemento/Pagos nodes inside the Metadata/Document/Document wrapper whatever
            // prefixes the CFDI uses.
            string path = @"/*[local-name()='Metadata']/*[local-name()='Document']/*[local-name()='Document']/*[local-name()='Comprobante']";
            string pathXpath = @"/*[local-name()='Metadata']/*[local-name()='Document']/*[local-name()='Document']/*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Pagos']";

            try
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, System.Reflection.MethodBase.GetCurrentMethod().Name, this);
                // Parses tipodocumento into the MetadataType used by the switch below and stored
                // on each Metadata object; the same raw string is parsed again below for the
                // content manager's DocumentType.
                ErrorHandlerService<Storage>.invalidEnum<MetadataType>(tipodocumento, System.Reflection.MethodBase.GetCurrentMethod().Name, this, out metadtype);


                // Must run before any repository or stored procedure work below, because it points
                // the shared connection repository at this company.
                this._connRepo.initConnStrCompany(guidempresa);
                DSLCommon.semaphore.ProviderDictionary.canProcessProviderException(guidempresa, DSLCommon.semaphore.ProviderProcess.Insercion, guid);
                List<object> docInfoList = new List<object>();
                // Reads the whole request body up front; Success decides between the per-part loop
                // and the CODE711 "no content" error below.
                var MultiPart = new MultipartParser(documentcontent);
                // The pattern matches the leading run of letters, so "cfdi" yields "cfdi" and a
                // trailing non-letter suffix is dropped. The match is upper-cased because
                // Enum.Parse is case-sensitive by default; if no ContentManager.DocumentType
                // member has that name, Enum.Parse throws before any part is read and the request
                // ends in the 500 path.
                var rgx = new Regex("([a-zA-Z]*)");
                var result = rgx.Match(tipodocumento);
                var request = WebOperationContext.Current.IncomingRequest;
                // Indexing a missing header gives null, and ToString on it throws, so a request
                // without ApplicationType gets the generic 500 response.
                var appType = request.Headers["ApplicationType"].ToString();
                ContentManager.DocumentType documentType = (ContentManager.DocumentType)System.Enum.Parse(typeof(ContentManager.DocumentType), result.Value.Trim().ToUpper());
                if (MultiPart != null && MultiPart.Success)
                {
                    // One content manager instance is shared by every part of the request; it is
                    // used only for parts whose insert returned 2.
                    IContentManager contentManager = new ContentManager.ContentManager();
                    foreach (MyContent myContent in MultiPart.MyContents)
                    {
                        // Each part has its own try block, so a failing part is logged and skipped
                        // while the loop continues. Only the last failure message survives in
                        // exceptionStringMsg, which is used if no part produced a result.
                        try
                        {
                            Metadata metadataObj = new Metadata();
                            string guidDoc = Guid.NewGuid().ToString();
                            // This UTC text timestamp goes into the response entry and the content
                            // write. The Metadata TimeStamp set later uses local DateTime.Now
                            // instead.
                            var now = DateTime.Now.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss");
                            // XML uploads keep the client's file name; any other document type is
                            // stored under the new document guid with an .xml extension.
                            var fileName = documentType == ContentManager.DocumentType.XML ? myContent.FileName : guidDoc + ".xml";
                            LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, string.Format("Incia parseo del documento {0}", guidDoc), this);
                            switch (metadtype)
                            {
                                case MetadataType.RawData:
                                    // The extension's leading dot is removed and the remainder is
                                    // parsed as a DSLCommon.DocumentType. For example,
                                    // "report.pdf" gives ".pdf", which is upper-cased to ".PDF";
                                    // Substring(1, 3) then yields "PDF". A file without an
                                    // extension or with an unknown one throws here, and the part
                                    // is skipped.
                                    string extension = Path.GetExtension(myContent.FileName);
                                    var base64 = Convert.ToBase64String(myContent.Data);
                                    Document docRawData = new Document();
                                    // The raw bytes are carried as base64 text inside a string
                                    // element, so binary content can sit in the XML Document body.
                                    docRawData.Body = Serializer.GetXMLElement(string.Format("<string>{0}</string>", base64));
                                    docRawData.Compressed = false;
                                    docRawData.Type = (DSLCommon.DocumentType)Enum.Parse(typeof(DSLCommon.DocumentType), extension.Trim().ToUpper().Substring(1, extension.Length - 1));
                                    metadataObj.Document = Serializer.GetXMLElement(Serializer.SerializeObject(docRawData));
                                    XmlElement nodeRawData = new XmlDocument().CreateElement("", "SourceFile", "");
                                    nodeRawData.SetAttribute("Value", fileName);
                                    metadataObj.MetadataApp = new MetadataMetadataApp() { Any = new XmlElement[] { nodeRawData } };
                                    break;
                                case MetadataType.CFDI:
                                case MetadataType.Document:
                                case MetadataType.Nomina:
                                case MetadataType.NominaCambioSalario:
                                case MetadataType.NominaPTU:
                                case MetadataType.NominaAguinaldo:
                                case MetadataType.NominaPlanJubilacion:
                                case MetadataType.NominaFonacot:
                                case MetadataType.NominaIndeminizacion:
                                case MetadataType.NominaJubilacion:
                                case MetadataType.NominaReparto:
                                case MetadataType.NominaResultanosEjerciciosAnteriores:
                                case MetadataType.NominaSeparacion:
                                case MetadataType.NominaTiempoExtraordinario:
                                case MetadataType.ReciboHonorario:
                                case MetadataType.Retenciones:
                                case MetadataType.NominaOtrosPagos:
                                    // Unlike the default branch, a parse failure here is only
                                    // logged. The break still follows, and the later steps run
                                    // with metadataObj.Document never assigned by this branch.
                                    try
                                    {
                                        // Characters are cleaned before parsing so that the text
                                        // can be loaded as an XML element for the body.
                                        string document3 = Util.removeInvalidCharacters(myContent.StringData);
                                        Document doc = new Document() { Body = Serializer.GetXMLElement(document3), Compressed = false, Type = DSLCommon.DocumentType.XML };
                                        metadataObj.Document = Serializer.GetXMLElement(Serializer.SerializeObject(doc));
                                        XmlElement nodeXML = new XmlDocument().CreateElement("", "SourceFile", "");
                                        nodeXML.SetAttribute("Value", fileName);
                                        metadataObj.MetadataApp = new MetadataMetadataApp() { Any = new XmlElement[] { nodeXML } };
                                    }
                                    catch (Exception xmlExc)
                                    {
                                        LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, xmlExc.Message, this);
                                    }
                                    break;
                                default:
                                    // Same wrapping as the CFDI group but without a local catch,
                                    // so a parse error here skips the whole part through the outer
                                    // per-part catch.
                                    var document2 = Util.removeInvalidCharacters(myContent.StringData);
                                    Document doc2 = new Document() { Body = Serializer.GetXMLElement(document2), Compressed = false, Type = DSLCommon.DocumentType.XML };
                                    metadataObj.Document = Serializer.GetXMLElement(Serializer.SerializeObject(doc2));
                                    XmlElement nodeDef = new XmlDocument().CreateElement("", "SourceFile", "");
                                    nodeDef.SetAttribute("Value", fileName);
                                    metadataObj.MetadataApp = new MetadataMetadataApp() { Any = new XmlElement[] { nodeDef } };
                                    break;
                            }

                            LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, string.Format("Termina parseo del documento {0}", guidDoc), this);

                            var hash = string.Empty;
                            // Round-trips the Document element back into a Document object so that
                            // the hash is computed over the serialized Body only, not the wrapper
                            // or its flags.
                            Document document = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(metadataObj.Document));

                            hash = Util.GetHashCodeFromString(Serializer.SerializeObject(document.Body));

                            metadataObj.Hash = hash;

                            metadataObj.TimeStamp = DateTime.Now;
                            metadataObj.Type = metadtype;
                            metadataObj.GuidDocument = guidDoc;

                            // This full XML, with concepts and payments still present, is what the
                            // concept and payment utilities receive later; the CFDI branch inserts
                            // a trimmed copy instead.
                            string xmlMetadata = Serializer.SerializeObject(metadataObj);
                            // A new StoredProcOperations is created for each part; its NewDocument
                            // result codes drive the result switch below.
                            StoredProcOperations storedProcOps = new StoredProcOperations("");

                            #region ConsolidacionPagos
                            ConceptUtilities conceptsUtils = new ConceptUtilities();
                            PaymentsUtilities paymentsUtils = new PaymentsUtilities();
                            #endregion

                            MetadataRepository repository = new MetadataRepository(guidempresa);
                            LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, string.Format("Insercion del documento con el guid: {0}", guidDoc), this);

                            int intSPResult;
                            string tmpCFDI = string.Empty;
                            // Exact lower-case comparison, so only a tipodocumento spelled "cfdi"
                            // in any casing goes through the concept and payment handling; every
                            // other type inserts the full metadata directly.
                            if (tipodocumento.ToLower() == "cfdi")
                            {
                                var metaDataXML = XDocument.Parse(xmlMetadata);
                                var comprobanteElement = metaDataXML.XPathSelectElement(path);                               
                                // Reads the Version attribute and falls back to a lowercase
                                // version attribute, so either spelling is accepted.
                                var versionCfdiDoc = comprobanteElement.Attribute("Version")?.Value != null ? comprobanteElement.Attribute("Version")?.Value : comprobanteElement.Attribute("version")?.Value;
                                // True only when a Pagos node exists under Complemento and has
                                // child elements; an empty Pagos node counts as no payments.
                                bool hasPayments = metaDataXML.XPathSelectElement(pathXpath) != null ? metaDataXML.XPathSelectElement(pathXpath).HasElements : false;
                                //Elimina los conceptos del CFDI
                                var conceptsNode = metaDataXML.XPathSelectElement(@"/*[local-name()='Metadata']/*[local-name()='Document']/*[local-name()='Document']/*[local-name()='Comprobante']/*[local-name()='Conceptos']");
                                // Concepts are removed from the copy sent to NewDocument; they are
                                // inserted separately afterwards from the untouched xmlMetadata,
                                // and only when the insert returned 2.
                                conceptsNode.Remove();

                                //eliminar los nodos de "Pagos" solo si es version 2.0 y si contiene nodo de pagos
                                if (versionCfdiDoc == "4.0" && hasPayments)
                                {
                                    string[] listOfNodesToRemove = new string[] { "Pagos" };
                                    // Removes the child nodes of every element whose local name is
                                    // Pagos, in any namespace, leaving the Pagos elements in place
                                    // but empty.
                                    metaDataXML.Descendants().Where(m => listOfNodesToRemove.Contains(m.Name.LocalName.ToString())).Nodes().Remove();
                                }
                                
                                tmpCFDI = metaDataXML.ToString();
                                // The return value is treated as 1 for an existing document, 2 for
                                // a new insert and 3 for a failed insert; any other value adds no
                                // entry for this part.
                                intSPResult = storedProcOps.NewDocument(tmpCFDI, guidempresa, documentType);
                                if (intSPResult == 2)
                                {
                                    conceptsUtils.insertConceptsUsingSP(guidDoc, guidempresa, tipodocumento, xmlMetadata, fileName);
                                }
                                //Inserta los nodos de pagos solo si es version 2.0, si contiene nodo de pagos y si el documento se inserto con exito
                                if (intSPResult == 2 && versionCfdiDoc == "4.0" && hasPayments)
                                {
                                    // Runs only after a successful insert of a version 4.0
                                    // document with payments, and receives the full xmlMetadata
                                    // that still holds the Pagos content.
                                    var isPaymentsPro = paymentsUtils.processPayments(guidDoc, guidempresa, documentType.ToString(), xmlMetadata, fileName);
                                    if (!isPaymentsPro)
                                    {
                                        LoggerMessage<Storage>.loggerError(MethodBase.GetCurrentMethod().Name, "No es posible procesar el nodo de pagos version 2.0 para el documento " + fileName, this);
                                        // processPayments has already deleted the document row
                                        // from NewDocument, so the part is reported as not inserted.
                                        intSPResult = 3;
                                    }
                                }

                            }
                            else
                            {
                                intSPResult = storedProcOps.NewDocument(xmlMetadata, guidempresa, documentType);
                            }
                            
                            
                            LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, string.Format("Termina insercion del documento con el guid: {0}", guidDoc), this);
                            switch (intSPResult)
                            {
                                case 1:
                                    // The UUID is read from the TimbreFiscalDigital attribute of
                                    // the submitted metadata; if it is absent, the entry reports
                                    // an empty string.
                                    var uuidExist = Util.getAttribute(xmlMetadata, "TimbreFiscalDigital", "UUID", true);
                                    docInfoList.Add(new { File = myContent.FileName, GuidDocument = string.Empty, UUID = uuidExist != null ? uuidExist : string.Empty, ResultsAdd = "El documento ya existe en el ADD", TimeStamp = now, ApplicationType = appType });
                                    break;
                                case 2:
                                    LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, string.Format("Recuperacion de datos del documento con el guid: {0}", guidDoc), this);
                                    // Reads back the stored values for the new document; the UUID
                                    // entry is used if present, and otherwise an empty UUID is
                                    // reported.
                                    List<OutPutParameter> parameters = repository.MetadatOutValues(guidDoc, metadtype);
                                    string uuidNew = string.Empty;
                                    if (parameters.Any())
                                    {
                                        uuidNew = parameters.Where(f => f.Field.Equals("UUID")).FirstOrDefault() != null ? parameters.Where(f => f.Field.Equals("UUID")).FirstOrDefault().Value.ToString() : string.Empty;
                                    }
                                    // The raw uploaded bytes are written to content storage only
                                    // after the metadata insert succeeded, under the same document
                                    // guid and UTC timestamp returned to the client.
                                    MemoryStream ms = new MemoryStream(myContent.Data);
                                    LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, string.Format("Insercion del contenido con el guid: {0}", guidDoc), this);
                                    contentManager.writeContentDoc(guidempresa, guidDoc, fileName, ms, documentType.ToString(), now);
                                    docInfoList.Add(new { File = myContent.FileName, GuidDocument = guidDoc, UUID = uuidNew, ResultsAdd = "El documento se inserto correctamente", TimeStamp = now, ApplicationType = appType });
                                    break;
                                case 3:
                                    var uuid = Util.getAttribute(xmlMetadata, "TimbreFiscalDigital", "UUID", true);
                                    docInfoList.Add(new { File = myContent.FileName, GuidDocument = string.Empty, UUID = uuid != null ? uuid : string.Empty, ResultsAdd = "El documento no se pudo insertar en el ADD", TimeStamp = now, ApplicationType = appType });
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            exceptionStringMsg = string.Format("{0}", ex.Message);
                            LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                        }
                    }

                    // Empty when every part threw or returned an unhandled code. The CODE714 error
                    // then carries the last part's exception message, which is empty if no part
                    // threw.
                    if (docInfoList.Count() == 0)
                    {
                        LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "No se inserto ningun documento", this);
                        StorageExceptionMsg excptMsg = new StorageExceptionMsg()
                        {
                            code = ADDERRORCODE.CODE714,
                            message = exceptionStringMsg,
                            cause = "El Documento no se puede validar",
                            clientMessage = "El Documento es inválido",
                            type = StorageErrors.getDescription(AddErrorType.BusinessError),
                            category = StorageErrors.getDescription(AddErrorCategory.Class3)
                        };
                        throw new StorageException(exceptionStringMsg, excptMsg);

                    }

                    // The zeroed status string marks the run as finished without an error; each
                    // catch below writes the same prefix followed by the exception message.
                    DSLCommon.semaphore.ProviderDictionary.setValueDictionaryProcess(guidempresa, "0|0|0|||", DSLCommon.semaphore.ProviderProcess.Insercion, guid);
                    stringJSON = JsonConvert.SerializeObject(docInfoList);
                }
                else
                {
                    LoggerMessage<Storage>.loggerError(MethodBase.GetCurrentMethod().Name, "No se almacenó el documento en el ADD. El documento recibido para almacenar no tiene contenido.", this);
                    StorageExceptionMsg excptMsg = new StorageExceptionMsg()
                    {
                        code = ADDERRORCODE.CODE711,
                        message = "No se almacenó el documento en el ADD.",
                        cause = "El documento recibido para almacenar no tiene contenido.",
                        clientMessage = "No fue posible almacenar el documento en el ADD",
                        type = StorageErrors.getDescription(AddErrorType.BusinessError),
                        category = StorageErrors.getDescription(AddErrorCategory.Class3)
                    };
                    // No part has been processed on this branch, so exceptionStringMsg is still
                    // empty and only the CODE711 details describe the failure.
                    throw new StorageException(exceptionStringMsg, excptMsg);
                }
            }
            catch (ExceptionDSL ex)
            {
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                // The catch blocks write the failure status under the same run guid whether the
                // exception came from validation, the semaphore check or the no-result checks.
                DSLCommon.semaphore.ProviderDictionary.setValueDictionaryProcess(guidempresa, "0|0|0|||" + ex.Message, DSLCommon.semaphore.ProviderProcess.Insercion, guid);
                // DSL-layer exceptions are converted by RestExceptionHandling and returned as a
                // 500, unlike StorageException, which returns its own details as a 400.
                stringJSON = JsonConvert.SerializeObject(RestExceptionHandling.GetExceptionMsg(ex));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                byte[] errorBytes = Encoding.UTF8.GetBytes(stringJSON);
                WebOperationContext.Current.OutgoingResponse.ContentLength = errorBytes.Length;
                return new MemoryStream(errorBytes);
            }
            catch (StorageException ex)
            {
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                DSLCommon.semaphore.ProviderDictionary.setValueDictionaryProcess(guidempresa, "0|0|0|||" + ex.Message, DSLCommon.semaphore.ProviderProcess.Insercion, guid);
                stringJSON = JsonConvert.SerializeObject(ex.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                byte[] errorBytes = Encoding.UTF8.GetBytes(stringJSON);
                WebOperationContext.Current.OutgoingResponse.ContentLength = errorBytes.Length;
                return new MemoryStream(errorBytes);
            }
            catch (Exception ex)
            {
                StorageExceptionMsg exceptionMsg = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                DSLCommon.semaphore.ProviderDictionary.setValueDictionaryProcess(guidempresa, "0|0|0|||" + ex.Message, DSLCommon.semaphore.ProviderProcess.Insercion, guid);
                stringJSON = JsonConvert.SerializeObject(exceptionMsg);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                byte[] errorBytes = Encoding.UTF8.GetBytes(stringJSON);
                WebOperationContext.Current.OutgoingResponse.ContentLength = errorBytes.Length;
                return new MemoryStream(errorBytes);
            }

            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para agregar un nuevo documento", this);
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            // Same UTF-8 byte-length rule as the error paths; the body is the JSON array of
            // per-part results, including parts reported as existing or not inserted.
            byte[] responseBytes = Encoding.UTF8.GetBytes(stringJSON);
            WebOperationContext.Current.OutgoingResponse.ContentLength = responseBytes.Length;
            return new MemoryStream(responseBytes);
        }


        #endregion

    }
}

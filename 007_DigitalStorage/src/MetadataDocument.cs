using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.IO;
using System.Xml;
using DSLCommon;
using SaciEntities.Indexer;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Diagnostics;
using Validator;
using TorvoTo.ConfigurationServices;

namespace DigitalStorage
{
    public abstract class MetadataDocument
    {

        /// <summary>
        /// Propriedade que controla a instancia da chamada ao serviço do indexador de documentos
        /// </summary>
        public IDigitalStorage _serviceIndex;

        /// <summary>
        /// Propriedade que grava e controla o nome do indexador de documentos
        /// </summary>
        protected readonly string _indexName;

        /// <summary>
        /// Propriedade que controla o guid do documento
        /// </summary>
        private Guid _guidDocument;


        /// <summary>
        /// Propriedade que controla o guid do documento
        /// </summary>
        public Guid GuidDocument
        {
            get { return _guidDocument; }
            set { _guidDocument = value; }
        }

        /// <summary>
        /// Proprieadade que guarda o caminho do documento no serviço digital storage
        /// </summary>
        private string _documentPath;
        public string DocumentPath
        {
            get { return _documentPath; }
        }

        /// <summary>
        /// Propriedade que instancia a configuração do urlConfiguration em config
        /// </summary>
        public ConfigurationClient _config;

        /// <summary>
        /// Propriedade que guarda a instancia do metadado
        /// </summary>
        protected DSLCommon.Metadata _metaDocument;


        /// <summary>
        /// Propriedade que controla o caminho do diretorio de indexação
        /// </summary>
        protected readonly string _indexPath;


        #region Constructors

        /// <summary>
        /// Construtor que inicia um documento metadado inteligente com 
        /// base no seu guid (se ele existir)
        /// </summary>
        /// <param name="guidDocument"></param>
        public MetadataDocument(Guid guidDocument, string indexName)
        {
            _config = new TorvoTo.ConfigurationServices.ConfigurationClient();
            _serviceIndex = new DigitalStorage();
            _indexName = indexName;
            _guidDocument = guidDocument;
            _metaDocument = new DSLCommon.Metadata();

            _indexPath = (String)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

            _documentPath = "";
        }

        /// <summary>
        /// Construtor que inicia um documento metadado inteligente.
        /// (Irá ser solicitado um novo guid ao documento)
        /// </summary>
        public MetadataDocument(string indexName)
        {
            _config = new TorvoTo.ConfigurationServices.ConfigurationClient();

            _serviceIndex = new DigitalStorage();
            _indexName = indexName;
            _metaDocument = new DSLCommon.Metadata();

            _indexPath = (String)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

            _documentPath = "";
        }

        #endregion Constructors


        #region Metadata database operations

        /// <summary>
        /// Metodo utilizado para buscar um arquivo de metadados através de um caminho
        /// </summary>
        /// <param name="fileLocation"></param>
        /// <returns></returns>
        public virtual Metadata GetMetadata(string fileLocation)
        {
            try
            {
                // Passar como parametro o caminho do arquivo
                string doctoSer = File.ReadAllText(ResolveIndexFile(fileLocation));

                // The record is loaded and validated before GuidDocument is replaced. A record
                // that fails validation leaves the previous guid in place, although _metaDocument
                // has already been overwritten.
                _metaDocument = DesserializeMetadata(doctoSer);
                ValidateMetadata();
                GuidDocument = new Guid(_metaDocument.GuidDocument);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "MetadataDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").DalrirenMessage, "12103", ex);
            }

            return _metaDocument;
        }

        /// <summary>
        /// Resolve o caminho de um arquivo dentro do diretorio de indexação
        /// </summary>
        /// <param name="relativePath"></param>
        /// <returns></returns>
        private string ResolveIndexFile(string relativePath)
        {
            // A null or empty index location falls back to the process working directory, so every
            // lookup is then confined to that directory.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(_indexPath) ? "." : _indexPath);
            // Path.GetFullPath collapses ".." segments, so a relative path that climbs out of the
            // base is caught by the prefix test below rather than slipping through.
            string fullPath = Path.GetFullPath(Path.Combine(basePath, relativePath));
            // The base is compared with a trailing separator so that a sibling folder sharing the
            // same prefix (base "C:\idx" against "C:\idx2\a.xml") is not accepted as inside it.
            string baseWithSeparator = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;

            // The comparison ignores case, so "C:\IDX\a.xml" still counts as inside "C:\idx". A
            // path that resolves to the base directory itself fails this test, because it lacks
            // the trailing separator.
            if (!fullPath.StartsWith(baseWithSeparator, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException("The requested file is outside the index location.");

            return fullPath;
        }

        /// <summary>
        /// Metodo utilizado para buscar um metadado pelo seu guid
        /// </summary>
        /// <returns></returns>
        public virtual Metadata GetMetadata()
        {
            return GetMetadata("guid", _guidDocument.ToString());
        }

        /// <summary>
        /// Metodo utilizado para buscar um metadado através de um termo indexado
        /// </summary>
        /// <param name="term"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public virtual Metadata GetMetadata(string term, string value)
        {
            try
            {
                // The term and value are wrapped in double quotes and sent as one phrase,
                // "term:value". A value that itself contains a quote changes the query that is
                // sent.
                QueryViewerRows result = _serviceIndex.SearchDocument(_indexName, "\"" + term + ":" + value + "\"");

                // An empty result is raised as 12107, but the catch below wraps it, so callers
                // always see 12103 with the 12107 exception as the inner one.
                if (result.rows.Count() <= 0)
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12107").DalrirenMessage, "12107", new Exception(DSLErrorHandler.DSLErrorConvert("12107").DalrirenMessage));

                // Only the first row is used: the loop breaks after one pass, so when several
                // index entries match, the first row the indexer returns wins.
                foreach (string row in result.rows)
                {
                    string doctoSer = File.ReadAllText(ResolveIndexFile(row));
                    _metaDocument = DesserializeMetadata(doctoSer);
                    GuidDocument = new Guid(_metaDocument.GuidDocument);
                    // The row is kept as DocumentPath. This is the only place that sets it; after
                    // the other overloads it stays at the empty string set by the constructors.
                    _documentPath = row;
                    break;
                }



            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "MetadataDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").DalrirenMessage, "12103", ex);
            }

            return _metaDocument;
        }

        /// <summary>
        /// Método que adiciona um documento metadado
        /// </summary>
        public virtual void SetMetadata()
        {
            // Chama metodo de serialização
            _metaDocument.TimeStamp = DateTime.Now;
            // The guid is copied into the record before it is serialized, so the stored XML and
            // the "<guid>.xml" file name always agree.
            _metaDocument.GuidDocument = _guidDocument.ToString();
            string docto = SerializeMetadata();

            // The guid search decides between updating and indexing. A save therefore costs one
            // extra round trip to the indexer, and an entry added by someone else between the
            // search and the write is not detected here.
            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + _guidDocument.ToString() + "\"").rows.Count() > 0)
            {
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + _guidDocument.ToString() + "\"", _guidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(docto));
            }
            else
            {
                _serviceIndex.IndexFile(_indexName, _guidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(docto));
            }


        }

        /// <summary>
        /// Método que atualiza um documento metadado
        /// </summary>
        public void WorkerUpdateFile(string doctoSer)
        {
            _serviceIndex.UpdateFile(_indexName, "\"guid:" + _guidDocument.ToString() + "\"", _guidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(doctoSer));
        }

        public virtual void SetMetadata(Indexer.Implement.Index.StringLock luceneWriterLock, string indexLocationPath, string indexName)
        {
            // Chama metodo de serialização
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.GuidDocument = _guidDocument.ToString();

            string docto = SerializeMetadata();
            // This overload only creates entries. When the guid is already indexed nothing is
            // written, so later changes to an existing record are not saved through it. Its lock,
            // path and name parameters are not used by the code shown.
            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + _guidDocument.ToString() + "\"").rows.Count() <= 0)
            {
                _serviceIndex.IndexFile(_indexName, _guidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(docto));
            }

        }


        /// <summary>
        /// Método que valida a versão do arquivo metadado
        /// </summary>
        /// <returns></returns>
        public virtual bool ValidateMetadata()
        {
            bool result = false;
            ValidateMetadata validator = new ValidateMetadata();
            BLBaseClass validateResult = validator.ValidateMetadataDocument(_metaDocument);

            //Caso validateResult.HasError seja verdadeiro, fazer o controde de erro para apresentar na tela
            if (validateResult.HasError)
            {
                Logger.Write(new LogEntry(validateResult.GetErrorMessageFromArray(validateResult.ErrorMessage), "ExceptionHandling", 1, 1, TraceEventType.Error, "MetadataDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(validateResult.CodError).DalrirenMessage, validateResult.CodError, new Exception(DSLErrorHandler.DSLErrorConvert(validateResult.CodError).DalrirenMessage));
            }
            else
            {
                result = true;
            }
            return result;
        }
        #endregion Metadata database operations


        #region Metadata serialization & deserialization

        /// <summary>
        /// Metodo utilizado para serializar um documento metadado
        /// </summary>
        public virtual string SerializeMetadata()
        {
            try
            {
                return Serializer.SerializeObject(_metaDocument);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "MetadataDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12101").DalrirenMessage, "12101", ex);

            }

        }

        /// <summary>
        /// Metodo utilizado para desserializar um documento metadado
        /// </summary>
        /// <param name="metaDocument"></param>
        public virtual Metadata DesserializeMetadata(string metaDocument)
        {
            // Invalid characters are stripped first. Input that becomes empty after this returns a
            // new blank Metadata instead of raising an error.
            metaDocument = Util.removeInvalidCharacters(metaDocument);
            Metadata metaDoc = new Metadata();

            //Caso o documento metadado não esteja vázio, realizar processo de desserialização
            if (metaDocument != String.Empty)
            {
                try
                {
                    metaDoc = Serializer.DeserializeObject<Metadata>(metaDocument);
                }
                catch (Exception ex)
                {
                    Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "MetadataDocument", null));
                    // The inner exception is rebuilt from the error message, so the serializer's
                    // original exception is logged but not passed on to the caller.
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12102").DalrirenMessage, "12102", new Exception(DSLErrorHandler.DSLErrorConvert("12102").DalrirenMessage));
                }
            }

            //Else retornar documento vázio

            return metaDoc;
        }
        #endregion Metadata serialization & deserialization

        #region Duplicatability

        /// <summary>
        /// Verificando se já existe um documento carregado com as informações do body hashing
        /// </summary>
        /// <returns></returns>
        public virtual Guid IsDuplicated()
        {
            Guid result = new Guid();

            try
            {
                // Retornar o código hash do documento referênciado
                string hash = GetHash();

                // Verificar se o documento referenciado existe no indexador de documento
                Indexer.Implement.Index.Viewer.Paging page = new Indexer.Implement.Index.Viewer.Paging();
                // The range 0 to 1 asks the indexer for a single hit, because only the first row's
                // guid term is read below.
                page.beginRange = 0;
                page.endRange = 1;

                QueryViewerRows letter = _serviceIndex.SearchDocumentMultipleValues(_indexName, "\"hash:" + hash + "\"", "", false, page, Indexer.Implement.Index.SortFieldType.STRING, true);

                if (letter.rows.Count > 0)
                {
                    // Aqui eu trato por quando retorna
                    var resulta = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(letter.rows[0]);
                    if (resulta != null)
                    {
                        foreach (var term in resulta)
                        {
                            if (term.Name == "guid")
                            {
                                // A hit whose guid term is empty falls back to this instance's own
                                // guid, so the caller sees the document as a duplicate of itself.
                                result = term.Value != string.Empty ? new Guid(term.Value) : _guidDocument;
                                break;
                            }
                        }
                    }
                }
            }
            catch (ExceptionDSL exDSL)
            {
                throw new ExceptionDSL(exDSL.Message, exDSL.CodeError, exDSL);
            }
            catch (Exception ex)
            {
                // Errors other than ExceptionDSL are logged and swallowed, and Guid.Empty is
                // returned. Callers cannot tell "no duplicate" from "lookup failed".
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "IsDuplicated", null));
            }

            return result;
        }


        /// <summary>
        /// Verificando se já existe um documento carregado com as informações do body hashing
        /// </summary>
        /// <returns></returns>
        public virtual Guid IsDuplicatedByTerm(string term, string value)
        {
            Guid result = new Guid();

            try
            {
                QueryViewerRows letter = _serviceIndex.SearchDocumentMultiReturn(_indexName, "\"" + term + ":" + value + "\"", "", false);

                if (letter.rows.Count > 0)
                {
                    // Aqui eu trato por quando retorna
                    var resulta = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Indexer.Implement.Index.IndexTerm>>(letter.rows[0]);
                    if (resulta != null)
                    {
                        foreach (var termResult in resulta)
                        {
                            if (termResult.Name == "guid")
                            {
                                // There is no break here, so if the row holds several guid terms
                                // the last one wins. An empty value throws FormatException, which
                                // the catch below turns into Guid.Empty.
                                result = new Guid(termResult.Value);
                            }
                        }
                    }
                }
            }
            catch (ExceptionDSL exDSL)
            {
                throw new ExceptionDSL(exDSL.Message, exDSL.CodeError, exDSL);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "IsDuplicated", null));
            }

            return result;
        }

        /// <summary>
        /// Verificando se já existe um documento carregado com as informações do body hashing
        /// Este método é utilizado para realizar adições de documentos por batch
        /// </summary>
        /// <returns></returns>
        public virtual Guid IsDuplicated(ref Dictionary<string, Guid> aHashGuidList)
        {
            Guid result = new Guid();

            try
            {
                // Retornar o código hash do documento referênciado
                string hash = GetHash();

                // The batch dictionary catches duplicates within the same batch before the indexer
                // is queried. The first document seen with a given hash claims that hash for its
                // own guid.
                if (aHashGuidList.ContainsKey(hash))
                {
                    aHashGuidList.TryGetValue(hash, out result);

                    // A hit in the batch returns straight away, so the indexer is never consulted
                    // for that hash.
                    return result;
                }
                else
                {
                    // The hash is recorded before the indexer is searched. When an older indexed
                    // copy is found below, the entry is pointed at that copy's guid, so a later
                    // item with the same body in this batch returns the stored document's guid.
                    aHashGuidList.Add(hash, GuidDocument);
                }

                // Verificar se o documento referenciado existe no indexador de documento
                foreach (string docResult in _serviceIndex.SearchDocument(_indexName, "\"hash:" + hash + "\"").rows)
                {
                    Metadata doc = DesserializeMetadata(File.ReadAllText(ResolveIndexFile(docResult)));
                    // The stored record's hash is recomputed with the same serialize, deserialize,
                    // serialize steps as GetHash. A match on the hash term alone is not trusted,
                    // and the two sides stay comparable only if both use the same pipeline.
                    string hashMeta = Util.GetHashCodeFromString(Serializer.SerializeObject(Serializer.DeserializeObject<Document>(Serializer.SerializeObject(doc.Document)).Body));

                    // Verificar se os hash é igual, obter o guid do documento e retornar o mesmo.
                    if (hashMeta.Equals(hash))
                    {
                        result = doc.GuidDocument != String.Empty ? new Guid(doc.GuidDocument) : _guidDocument;
                        aHashGuidList[hash] = result;
                        break;
                    }
                }
            }
            catch (ExceptionDSL exDSL)
            {
                throw new ExceptionDSL(exDSL.Message, exDSL.CodeError, exDSL);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "IsDuplicated", null));
            }

            return result;
        }

        /// <summary>
        /// Retornar o Hash do body que está contido no documento.
        /// Este método é utilizado para verificar se existe duplicidade de documento
        /// </summary>
        /// <returns></returns>
        public virtual string GetHash()
        {
            string hash = String.Empty;

            // Retornar o código hash do metadado
            return Util.GetHashCodeFromString(Serializer.SerializeObject(Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document)).Body));
        }

        #endregion Duplicatability

        #region References

        /// <summary>
        /// Método para adicionar uma referencia para o documento
        /// </summary>
        /// <param name="reference"></param>
        public virtual void AddReference(MetadataDocumentRef reference)
        {
            // Busca todas as referencias do documento
            List<MetadataDocumentRef> actualRefs = new List<MetadataDocumentRef>();

            // Adiciona para a variavel as referencias do annotation
            if (_metaDocument.Reference != null)
            {
                _metaDocument.Reference.ToList().ForEach(w => { actualRefs.Add(w); });
            }

            //Busca se a referência passada como paramêtro já existe na lista de referências
            IEnumerable<MetadataDocumentRef> updtarget = actualRefs.Where(w => w.Guid.Trim() == reference.Guid.Trim());

            //Caso exista, atualizar seus valores
            if (updtarget.Count() > 0)
            {
                // Matching entries are updated in place. The list holds the same objects as the
                // old array, so the existing reference instances change rather than being
                // replaced.
                updtarget.First().Comment = reference.Comment;
                updtarget.First().AggregationType = reference.AggregationType;
                updtarget.First().ApplicationType = reference.ApplicationType;
            }
            else //Caso contrário adicionar uma nova referencia
            {
                actualRefs.Add(reference);
            }

            _metaDocument.Reference = actualRefs.ToArray();
        }

        /// <summary>
        /// Método que remove uma referencia do documento
        /// </summary>
        /// <param name="reference"></param>
        public virtual void RemoveReference(MetadataDocumentRef reference)
        {

            // Busca todas as referencias do documento
            List<MetadataDocumentRef> actualRefs = new List<MetadataDocumentRef>();

            // Adiciona para a variavel as referencias do annotation
            if (_metaDocument.Reference != null)
            {
                _metaDocument.Reference.ToList().ForEach(w => { actualRefs.Add(w); });
            }

            //Busca se a referência passada como paramêtro já existe na lista de referências
            IEnumerable<MetadataDocumentRef> target = actualRefs.Where(w => w.Guid.Trim() == reference.Guid.Trim());
            if (target.Count() > 0)
            {
                // Only the first reference with a matching guid is removed; any further duplicates
                // stay in the list.
                actualRefs.Remove(target.First());
            }

            _metaDocument.Reference = actualRefs.ToArray();
        }

        /// <summary>
        /// Método que remove uma referencia do documento
        /// </summary>
        /// <param name="reference"></param>
        public virtual void RemoveReferenceByAppType(MetadataDocumentRef reference)
        {

            // Busca todas as referencias do documento
            List<MetadataDocumentRef> actualRefs = new List<MetadataDocumentRef>();

            // Adiciona para a variavel as referencias do annotation
            if (_metaDocument.Reference != null)
            {
                _metaDocument.Reference.ToList().ForEach(w => { actualRefs.Add(w); });
            }

            //Busca se a referência passada como paramêtro já existe na lista de referências
            IEnumerable<MetadataDocumentRef> target = actualRefs.Where(w => w.ApplicationType == reference.ApplicationType);
            if (target.Count() > 0)
            {
                // The matches are copied to a list first, because removing items from actualRefs
                // while the lazy Where query is still enumerating it would throw.
                foreach (var item in target.ToList())
                {
                    actualRefs.Remove(item);
                }
            }

            _metaDocument.Reference = actualRefs.ToArray();
        }

        /// <summary>
        /// Método que instancia uma aplicação do Ds como um dos controles de versão do documento.
        /// </summary>
        /// <param name="metadataApp"></param>
        public virtual void SetMetadataApp(MetadataAppParam metadataApp)
        {
            //Instanciar variavéis para adicionar um novo App
            List<MetadataAppParam> listNewMetadataApp = new List<MetadataAppParam>();
            List<XmlElement> lMetadataService = new List<XmlElement>();

            //Buscar os metadatasApps que estão presentes no metadado
            if (_metaDocument.MetadataApp != null && _metaDocument.MetadataApp.Any != null)
            {

                foreach (XmlElement xmlElOuterXml in _metaDocument.MetadataApp.Any)
                {
                    MetadataAppParam metadata = GetAppFromXmlElement(xmlElOuterXml);
                    // Elements whose name matches no MetadataAppType, or that fail to deserialize,
                    // give null and are kept as they are.
                    if (metadata != null)
                    {
                        listNewMetadataApp.Add(metadata);
                    }
                    else if (xmlElOuterXml != null)
                    {
                        lMetadataService.Add(xmlElOuterXml);
                    }
                }
            }

            if (metadataApp != null)
            {
                //Buscar o meta app caso já exista com algum valor anterior
                IEnumerable<MetadataAppParam> refer = listNewMetadataApp.Where(w => w.AppType == metadataApp.AppType);
                //Caso exista, atualizar seus valores
                if (refer.Count() > 0)
                {
                    // Only the first entry of the same AppType gets the new value. Any further
                    // entries of that type are written back unchanged.
                    refer.First().Value = metadataApp.Value;
                }
                else
                {
                    listNewMetadataApp.Add(metadataApp);
                }
            }

            //Serializar a classe MetadataAppParam
            foreach (MetadataAppParam serializeMetadataApp in listNewMetadataApp)
            {
                // Each entry is reserialized with its TypeValue. The XML stored in Any is rebuilt,
                // not the original elements kept.
                lMetadataService.Add(Serializer.GetXMLElement(Serializer.SerializeObject(serializeMetadataApp.Value, serializeMetadataApp.TypeValue)));
            }

            if (_metaDocument.MetadataApp == null)
                _metaDocument.MetadataApp = new MetadataMetadataApp();

            _metaDocument.MetadataApp.Any = lMetadataService.ToArray();
        }

        /// <summary>
        /// Método que instancia uma aplicação do Ds como um dos controles de versão do documento.
        /// </summary>
        /// <param name="stampDocumentParameters"></param>
        public void SetMetadataApp(DocumentParameters stampDocumentParameters)
        {

            //Instanciar variavéis para adicionar um novo App
            List<XmlElement> lMetadataService = new List<XmlElement>();

            //Buscar os metadatasApps que estão presentes no metadado
            if (_metaDocument.MetadataApp != null && _metaDocument.MetadataApp.Any != null)
            {
                // Unlike the overload above, the existing elements are kept as they are, including
                // ones that match no MetadataAppType.
                lMetadataService.AddRange(_metaDocument.MetadataApp.Any);
            }

            string emptyXmlStructure = "<{0} xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />";

            var lsts = stampDocumentParameters.GetParameterItems("metadata");

            if (lsts.Any())
            {
                var metadataType = lsts.FirstOrDefault(e => e.Key == "metadatatype");
                if (metadataType != null)
                {
                    // The metadatatype value becomes the element's name. The format is applied
                    // only when that key is present, and a value that is not a valid XML name
                    // makes LoadXml throw.
                    emptyXmlStructure = string.Format(emptyXmlStructure, metadataType.Value);

                    // The metadatatype key is taken out so that it names the element and is not
                    // also written as an attribute.
                    lsts = lsts.Where(e => e.Key != "metadatatype").ToList();

                    XmlDocument xm = new XmlDocument();
                    xm.LoadXml(emptyXmlStructure);
                    var elem = xm.DocumentElement;
                    foreach (var dynAttr in lsts)
                    {
                        elem.SetAttribute(dynAttr.Key, dynAttr.Value);
                    }
                    // The new element is appended without replacing any existing element of the
                    // same name, so calling this again adds a second entry.
                    lMetadataService.Add(elem);
                }
            }

            if (_metaDocument.MetadataApp == null)
                _metaDocument.MetadataApp = new MetadataMetadataApp();

            _metaDocument.MetadataApp.Any = lMetadataService.ToArray();
        }

        /// <summary>
        /// Método para remover as aplicações que foram lançadas no documento.
        /// </summary>
        /// <param name="type"></param>
        public virtual void RemoveMetadataApp(MetadataAppType type)
        {
            //Instanciar variavéis para adicionar um novo App
            List<MetadataAppParam> listNewMetadataApp = new List<MetadataAppParam>();
            List<XmlElement> lMetadataService = new List<XmlElement>();

            //Buscar os metadatasApps que estão presentes no metadado
            if (_metaDocument.MetadataApp != null && _metaDocument.MetadataApp.Any != null)
            {

                foreach (XmlElement xmlElOuterXml in _metaDocument.MetadataApp.Any)
                {
                    MetadataAppParam metadata = GetAppFromXmlElement(xmlElOuterXml);
                    if (metadata != null)
                    {
                        listNewMetadataApp.Add(metadata);
                    }
                    else if (xmlElOuterXml != null)
                    {
                        lMetadataService.Add(xmlElOuterXml);
                    }
                }
            }

            IEnumerable<MetadataAppParam> refer = listNewMetadataApp.Where(w => w.AppType == type);
            //Caso exista, remover
            if (refer.Count() > 0)
            {
                // Only the first entry of that type is removed. Elements that do not parse are
                // kept as they are.
                listNewMetadataApp.Remove(refer.First());
            }

            //Serializar a classe MetadataAppParam
            foreach (MetadataAppParam serializeMetadataApp in listNewMetadataApp)
            {
                lMetadataService.Add(Serializer.GetXMLElement(Serializer.SerializeObject(serializeMetadataApp.Value, serializeMetadataApp.TypeValue)));
            }

            if (_metaDocument.MetadataApp == null)
                _metaDocument.MetadataApp = new MetadataMetadataApp();

            _metaDocument.MetadataApp.Any = lMetadataService.ToArray();
        }

        /// <summary>
        /// Método que retorna o valor de uma aplicação do Ds lançada no documento.
        /// </summary>
        /// <param name="type"></param>
        public virtual T GetMetadataApp<T>(MetadataAppType type)
        {
            object result = null;

            try
            {
                if (_metaDocument.MetadataApp != null)
                {
                    // A null Any throws inside the try and is logged and swallowed, leaving result
                    // null.
                    foreach (XmlElement xmlElOuterXml in _metaDocument.MetadataApp.Any)
                    {
                        MetadataAppParam metadataService = GetAppFromXmlElement(xmlElOuterXml);
                        if (metadataService != null)
                        {
                            //Se o tipo existir, retorno o valor
                            if (metadataService.AppType == type)
                            {
                                result = metadataService.Value;
                                break;
                            }
                        }
                    }
                }
            }
            catch (ExceptionDSL exDSL)
            {
                throw new ExceptionDSL(exDSL.Message, exDSL.CodeError, exDSL);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "GetMetadataApp", null));
            }

            //reusltado
            return (T)result;
        }

        /// <summary>
        /// helper que ajuda a recuperar os dados do MetadataAppParam atraves do xmlElement
        /// </summary>
        /// <param name="xmlEl"></param>
        /// <returns></returns>
        private MetadataAppParam GetAppFromXmlElement(XmlElement xmlEl)
        {

            MetadataAppParam metadataService = null;

            try
            {

                if (xmlEl != null)
                {
                    // Find out what type it is, by running through the applicationTypes.
                    foreach (MetadataAppType itemAppType in Enum.GetValues(typeof(MetadataAppType)))
                    {
                        //caso o outerXmlElement seja igual ao enum
                        if (xmlEl.LocalName == itemAppType.ToString())
                        {

                            //Instanciar metadado
                            metadataService = new MetadataAppParam();

                            metadataService.AppType = itemAppType;

                            var type = metadataService.TypeValue;
                            // An app type with no TypeValue yields an entry with a null Value
                            // rather than null, so callers still keep it.
                            if (type == null)
                                break;

                            //Trazer o valor do outerxml para preencher o objeto
                            metadataService.Value = Serializer.DeserializeObject(xmlEl.OuterXml, type);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Deserialization errors are only logged, and null is returned.
                Logger.Write("NoCatched: " + ex.Message);
                metadataService = null;
            }

            return metadataService;
        }
        #endregion References
    }
}

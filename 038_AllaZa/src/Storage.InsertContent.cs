/*
 * Loads every stored XML document for one RFC from the configured index folder and hands each to
 * the content manager, then answers with a JSON summary. InsertContent resolves the folder under
 * indexLocationPath/CntXML/{rfc}/docs and processes the files in parallel. Each file is parsed and
 * rewritten to a temporary file. Its UUID is then read from the tfd:TimbreFiscalDigital node, and
 * the XML is passed to writeContentDoc under the name "{UUID}.xml". The per-file outcomes meet in
 * a locked dictionary, and its true values become the count in the response. The remaining private
 * helpers are small XmlReader and file-reading utilities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using System.Net.Http;
using System.Net;
using System.Runtime.Serialization.Json;
using ContentManager;
using DSLCommon;
using DocumentType = ContentManager.DocumentType;
using DSLCommon.ErrorHandling;
using System.Reflection;
using System.ServiceModel.Web;
using System.ServiceModel;
using TorvoTo.ConfigurationServices;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using AllaZa.Repository;
using System.IO.Compression;
using System.Xml;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Xml.Linq;
using Ionic.Zip;
using IStorageRestService;

namespace AllaZa
{
    public partial class Storage : IWebApiConfig
    {
        #region miembros
        /// <summary>
        /// Servicio para insertar el contenido de XML a partir de su ubicación previa
        /// </summary>
        public Stream InsertContent(string guidempresa, string rfc)
        {
            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Incia el servicio para insertar el contenido de los XML", this);
            string exceptionMsg = string.Empty;
            string jsonContenResult = string.Empty;
            try
            {
                string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                var combinedpath = Path.Combine(indexLocationPath, "CntXML");
                string baseFullPath = Path.GetFullPath(combinedpath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                combinedpath = Path.Combine(combinedpath, rfc);
                combinedpath = Path.Combine(combinedpath, "docs");
                // The resolved docs folder must stay inside the CntXML base, compared
                // case-insensitively against a base that ends in a separator. An rfc such as
                // "..\\other" resolves outside the base, and the ArgumentException then leaves
                // through the outer catch as a 500 error body.
                if (!Path.GetFullPath(combinedpath).StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                {
                    throw new ArgumentException("El RFC no es válido", "rfc");
                }
                var watch = new Stopwatch();
                // Every *.XML file is included, recursively through subfolders of docs.
                // Directory.EnumerateFiles throws if the folder does not exist, which also ends in
                // the 500 path.
                IEnumerable<string> fileEntries = Directory.EnumerateFiles(combinedpath, "*.XML", SearchOption.AllDirectories);
                List<string> attrs = new List<string>();
                IContentManager contentManger = new ContentManager.ContentManager();
                attrs.Add("UUID");
                // Count() walks the directory once here, and Parallel.ForEach walks it again
                // below. An empty folder returns null with status 204 and no body.
                if (fileEntries.Count() == 0)
                {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.NoContent;
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
                    LoggerMessage<Storage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "No se encontraron registro de documentos duplicados", this);
                    return null;
                }
                var dtInit = DateTime.Now;
                var initialTime = dtInit.ToString("yyyy-MM-dd hh:mm:ss");
                // Each entry is keyed by a fresh GUID, so Add never collides. The lock is needed
                // because Dictionary is not safe for concurrent writes from the parallel workers.
                var insertResults = new Dictionary<string, bool>();
                watch.Start();
                Parallel.ForEach(fileEntries, (item) =>
                {
                    Stream content = null;
                    string temporalName = null;
                    Dictionary<string, string> properties = new Dictionary<string, string>();
                    try
                    {
                        // Files are handled independently. A failure in one is logged by the inner
                        // catch and adds no entry, so it is not counted and the other files
                        // continue.
                        string xmlContentStr = getContentFile(item);
                        string randomName = Path.GetRandomFileName() + ".xml";
                        temporalName = Path.Combine(Path.GetTempPath(), randomName);
                        // Parsing through XElement rejects malformed XML. Saving with
                        // DisableFormatting writes the content without added indentation to a
                        // randomly named temp file, which getNodeAttributes and the second read
                        // below both use.
                        XElement rootTem = XElement.Parse(xmlContentStr);
                        rootTem.Save(temporalName, SaveOptions.DisableFormatting);
                        properties = getNodeAttributes(temporalName, "tfd:TimbreFiscalDigital", attrs);
                        string documentTypeName = "CFDI";
                        // uuidEntity is null when the node or its UUID attribute is missing.
                        // uuidEntity.ToString() then throws, and that file is skipped through the
                        // inner catch.
                        var uuidEntity = properties.Where(x => x.Key.Equals("UUID")).Select(j => j.Value).FirstOrDefault();
                        if (documentTypeName != null)
                        {
                            Regex regex = new Regex("([a-zA-Z]*)");
                            // The pattern takes the leading run of letters, so "CFDI" matches
                            // whole as "CFDI". Enum.Parse throws an ArgumentException if
                            // DocumentType has no member by that upper-cased name.
                            var uuidMatch = regex.Match(documentTypeName);
                            DocumentType documentType = (DocumentType)Enum.Parse(typeof(DocumentType), uuidMatch.Value.Trim().ToUpper());
                            DateTime dt = DateTime.Now;
                            dt = dt.ToUniversalTime();
                            // The timestamp handed to writeContentDoc is UTC in 24-hour format,
                            // for example 2:05 PM local time in a UTC-6 zone becomes "20:05:00".
                            var dateRfc = dt.ToString("yyyy-MM-dd HH:mm:ss");
                            var content2 = getContentFile(temporalName);
                            var prV = StringComparison.InvariantCultureIgnoreCase;
                            // A UTF-8 XML declaration is prepended only when the text does not
                            // already start with it, compared ignoring case, so the stored content
                            // begins with exactly one such declaration.
                            if (!content2.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", prV))
                            {
                                content2 = string.Format("{0}{1}", "<?xml version=\"1.0\" encoding=\"utf-8\"?>", content2);
                            }
                            var extension = "xml";
                            var guid = Guid.NewGuid();
                            byte[] byteArray = Encoding.UTF8.GetBytes(content2);
                            content = new MemoryStream(byteArray);
                            string filename = string.Format("{0}.{1}", uuidEntity.ToString(), extension.ToLower());
                            // The boolean result is what the summary counts. The stream is
                            // released in the finally block.
                            var json3 = contentManger.writeContentDoc(guidempresa, uuidEntity, filename, content, uuidMatch.Value.Trim(), dateRfc);
                            lock (insertResults)
                            {
                                insertResults.Add((guid.ToString()), json3);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                    }
                    finally
                    {
                        // This runs on success and failure alike, so no temp file is left behind
                        // even when parsing or the write throws.
                        if (content != null) content.Dispose();
                        if (temporalName != null) File.Delete(temporalName);
                    }
                });
                watch.Stop();
                var  dtEnd = DateTime.Now;
                var endTime = dtEnd.ToString("yyyy-MM-dd hh:mm:ss");
                // Only successful writes are counted. For example, 10 files with 7 true results, 2
                // false and 1 exception give resultInfo = 7.
                var foundValidSubquery = insertResults.Where(x => x.Value).Select(j => j.Value);
                var res = new { resultInfo = foundValidSubquery.Count(), initialTimeStr = initialTime, endTimeStr = endTime, totalTimeStr = watch.ElapsedMilliseconds.ToString() + " milisegundos" };
                jsonContenResult = JsonConvert.SerializeObject(res);
                LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina el servicio para insertar el contenido de los XML", this);
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = jsonContenResult.Length;
                return new MemoryStream(Encoding.UTF8.GetBytes(jsonContenResult));
            }
            catch (Exception ex)
            {
                // Any failure outside the per-file loop, such as bad configuration or an invalid
                // rfc, is reported as error code e699 with HTTP 500 and a JSON body.
                exceptionMsg = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, ex.Message);
                StorageExceptionMsg exM = new StorageExceptionMsg()
                {
                    code = ADDERRORCODE.e699,
                    message = exceptionMsg,
                    cause = "Ocurrio un error durante el proceso",
                    clientMessage = "Error al realizar el proceso",
                    type = StorageErrors.getDescription(AddErrorType.serverError),
                    category = StorageErrors.getDescription(AddErrorCategory.errorProceso)
                };
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                jsonContenResult = JsonConvert.SerializeObject(exM);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                byte[] errorBytes = Encoding.UTF8.GetBytes(jsonContenResult);
                WebOperationContext.Current.OutgoingResponse.ContentLength = errorBytes.Length;
                return new MemoryStream(errorBytes);
            }
        }

        /// <summary>
        /// Streams the file and stops at the first start element whose qualified name equals node,
        /// prefix included, so "tfd:TimbreFiscalDigital" matches only with that exact prefix. It
        /// returns just the listed attributes that are present. On an empty attrs list, or when no
        /// node is found, it returns an empty dictionary.
        /// </summary>
        private Dictionary<string, string> getNodeAttributes(string sourceFile, string node, List<string> attrs)
        {
            Dictionary<string, string> results = new Dictionary<string, string>();
            try
            {
                using (XmlReader reader = XmlReader.Create(sourceFile))
                {
                    while (reader.Read())
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name.Equals(node))
                            {
                                if (attrs.Count > 0)
                                {
                                    foreach (string item in attrs)
                                    {
                                        string value = reader[item];
                                        if (value != null)
                                        {
                                            // A duplicate name in attrs makes Add throw. The catch
                                            // then returns the entries collected so far.
                                            results.Add(item, value);
                                        }
                                    }
                                }
                                return results;
                            }
                        }
                    }
                    return results;  
                }
            }
            catch (Exception ex)
            {
                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name + "- Error: " + ex.Message, "Trace", 0, 1, SaciLog.TraceEventType.Critical, "Storage", null));
                return results;  
            }
        }

        /// <summary>
        /// Collects the node's listed attributes into results and then steps one node forward to
        /// return that node's Value. For &lt;a x="1"&gt;text&lt;/a&gt; this gives "text". It
        /// returns null when no such element exists.
        /// </summary>
        private string getNode(string sourceFile, string node, List<string> attrs, out Dictionary<string, object> results)
        {
            results = new Dictionary<string, object>();
            using (var reader = XmlReader.Create(sourceFile))
            {
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        if (reader.Name.Equals(node))
                        {
                            if (attrs.Count > 0)
                            {
                                foreach (string item in attrs)
                                {
                                    string value = reader[item];
                                    if (value != null)
                                    {
                                        results.Add(item, value);
                                    }
                                }
                            }
                            reader.Read();
                            return reader.Value;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// After finding node, the reader jumps to the next element named Document. Attributes are
        /// read from that element and its inner XML is returned, so the results describe Document
        /// rather than node.
        /// </summary>
        private string getDocument(string sourceFile, string node, List<string> attrs, out Dictionary<string, object> results)
        {
            results = new Dictionary<string, object>();
            using (var reader = XmlReader.Create(sourceFile))
            {
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        if (reader.Name.Equals(node))
                        {
                            reader.ReadToFollowing("Document");
                            if (attrs.Count > 0)
                            {
                                foreach (string item in attrs)
                                {
                                    string value = reader[item];
                                    if (value != null)
                                    {
                                        results.Add(item, value);
                                    }
                                }
                            }
                            return reader.ReadInnerXml();
                        }
                    }
                }
                return null;
            }
        }

        private Stream getContent2(string pathFile)
        {
            // The caller owns the returned stream and must dispose it. FileMode.Open throws if the
            // file does not exist.
            return new System.IO.FileStream(pathFile, System.IO.FileMode.Open);
        }

        private byte[] getContent(string pathFile)
        {
            // Copies the whole file into memory and returns its bytes, closing both streams before
            // returning.
            using (Stream source = new System.IO.FileStream(pathFile, System.IO.FileMode.Open))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    source.CopyTo(ms);
                    return ms.ToArray();
                }
            }
        }

        private string getContentFile(string pathFile)
        {
            string fileContent = string.Empty;
            // StreamReader detects the encoding from a byte order mark and otherwise decodes as
            // UTF-8.
            using (StreamReader reader = new StreamReader(pathFile))
            {
                fileContent = reader.ReadToEnd();
            }
            return fileContent;
        }
        #endregion
    }
}

/*
 * Builds the delivery files for one stored document. For each distinct type asked it adds either
 * the stored XML, run through Fix, or a PDF found by searching storage for an Other document that
 * references this one. GetDocumentToDeliver zips the result when there is more than one file,
 * while GetDocumentsToDeliver zips only when compressedType is nonzero. Both throw ExceptionDSL
 * 12206 on an empty type list and 12107 when the XML or PDF is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;
using DigitalStorage;
using DSLCommon;
using DSLCommon.Utilities;
using SaciEntities.Indexer;

namespace Delivery
{
    /// <summary>
    /// The files of one stored document in the asked formats: its XML (with the fixes asked) and its
    /// PDF (the PDF stored beside it). The file is named after templateInfo.OutputFileName.
    /// </summary>
    public class FileService
    {
        private readonly Guid _guidDocument;
        private readonly string _guidDSL;
        private readonly List<DocumentType> _documents;

        public FileService(Guid guidDocument, string guidDSL, List<DocumentType> documents)
        {
            _guidDocument = guidDocument;
            _guidDSL = guidDSL;
            // A null list becomes an empty one, so the later count check raises 12206 rather than
            // a NullReferenceException.
            _documents = documents ?? new List<DocumentType>();
        }

        /// <summary>One file: the only format asked, or a zip of all of them.</summary>
        public FileData GetDocumentToDeliver(string temporallyFolder, FixSettings fixSettings, TemplateInfo templateInfo, string guidSession)
        {
            // With compressedType 0 the files come back apart, so this method zips by count: one
            // distinct type gives that single file, and two or more give one zip.
            List<FileData> files = GetDocumentsToDeliver(temporallyFolder, fixSettings, templateInfo, guidSession, 0);
            if (files.Count == 1)
            {
                return files[0];
            }
            return new FileData { FileName = Name(templateInfo) + ".zip", FileContent = GetZip(files) };
        }

        /// <summary>One file per format asked; compressedType other than 0 puts them in one zip.</summary>
        public List<FileData> GetDocumentsToDeliver(string temporallyFolder, FixSettings fixSettings, TemplateInfo templateInfo, string guidSession, int compressedType)
        {
            if (_documents.Count == 0)
            {
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12206").SaciMessage, "12206");
            }
            IDigitalStorage storage = new global::DigitalStorage.DigitalStorage();
            List<FileData> files = new List<FileData>();
            // Distinct drops repeats, so [Pdf, Pdf] yields one PDF. Every type other than Pdf
            // yields the XML.
            foreach (DocumentType type in _documents.Distinct())
            {
                if (type == DocumentType.Pdf)
                {
                    files.Add(new FileData { FileName = Name(templateInfo) + ".pdf", FileContent = StoredPdf(storage) });
                }
                else
                {
                    string xml = storage.GetXMLString(_guidDSL, _guidDocument.ToString());
                    // A null or empty XML is treated as missing and raised as 12107.
                    if (string.IsNullOrEmpty(xml))
                    {
                        throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12107").SaciMessage, "12107");
                    }
                    files.Add(new FileData { FileName = Name(templateInfo) + ".xml", FileContent = Encoding.UTF8.GetBytes(Fix(xml, fixSettings)) });
                }
            }
            // With types asked, files always holds at least one entry by this point, because each
            // loop pass either adds a file or throws.
            if (compressedType != 0 && files.Count > 0)
            {
                return new List<FileData> { new FileData { FileName = Name(templateInfo) + ".zip", FileContent = GetZip(files) } };
            }
            return files;
        }

        private string Name(TemplateInfo templateInfo)
        {
            // Without an OutputFileName, or when it is only whitespace, the document Guid names
            // every file.
            return templateInfo != null && !string.IsNullOrWhiteSpace(templateInfo.OutputFileName) ? templateInfo.OutputFileName : _guidDocument.ToString();
        }

        /// <summary>The PDF kept with the document (a document of type Other that references it).</summary>
        private byte[] StoredPdf(IDigitalStorage storage)
        {
            // The query asks for documents whose guidReference is this document and whose type is
            // Other. Each row is then checked for a PDF.
            QueryViewerRows rows = storage.SearchDocument(_guidDSL, "\"guidReference:" + _guidDocument + "\" \"type:Other\"");
            foreach (string row in rows.rows)
            {
                Metadata metadata = new global::DigitalStorage.Documents.DocumentMetaData(_guidDocument, _guidDSL).GetMetadata(row);
                // The serialize and deserialize round trip turns metadata.Document into a
                // Document, whatever type it was read as.
                Document document = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(metadata.Document));
                if (document != null && document.Type == DocumentType.Pdf)
                {
                    // The body is decoded as Base64. The first PDF found is returned and any later
                    // rows are ignored; if no row holds a PDF, including when the search finds
                    // nothing, the method throws 12107.
                    return Convert.FromBase64String(Serializer.DeserializeObject<string>(Serializer.SerializeObject(document.Body)));
                }
            }
            throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12107").SaciMessage, "12107");
        }

        private static string Fix(string xml, FixSettings fixSettings)
        {
            // With neither flag set, the XML is returned untouched and is not reparsed.
            if (fixSettings == null || (!fixSettings.ApplyFixes && !fixSettings.RemoveBlanks))
            {
                return xml;
            }
            // When RemoveBlanks is set, PreserveWhitespace is false, so whitespace-only text
            // between elements is dropped on load and OuterXml writes none.
            XmlDocument document = new XmlDocument { PreserveWhitespace = !fixSettings.RemoveBlanks };
            document.LoadXml(xml);
            if (fixSettings.ApplyFixes)
            {
                foreach (string pair in (fixSettings.Namespaces ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // A pair such as a=urn:x sets xmlns:a to urn:x. Pairs with no '=' or that
                    // start with '=' are skipped.
                    int equals = pair.IndexOf('=');
                    if (equals > 0)
                    {
                        document.DocumentElement.SetAttribute("xmlns:" + pair.Substring(0, equals), pair.Substring(equals + 1));
                    }
                }
                if (!string.IsNullOrEmpty(fixSettings.SchemaLocations))
                {
                    // Set in the XML Schema instance namespace, this replaces any schemaLocation
                    // already on the root.
                    document.DocumentElement.SetAttribute("schemaLocation", "http://www.w3.org/2001/XMLSchema-instance", fixSettings.SchemaLocations);
                }
            }
            return document.OuterXml;
        }

        /// <summary>A zip of the files, each under its own name.</summary>
        public static byte[] GetZip(List<FileData> filesData)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // leaveOpen is true so the memory stream outlives the archive. Disposing the
                // archive writes the zip's central directory, so ToArray must come after it.
                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    // Null entries and entries with null content are skipped, and an empty list
                    // gives an empty zip.
                    foreach (FileData file in filesData.Where(f => f != null && f.FileContent != null))
                    {
                        using (Stream entry = zip.CreateEntry(file.FileName).Open())
                        {
                            entry.Write(file.FileContent, 0, file.FileContent.Length);
                        }
                    }
                }
                return stream.ToArray();
            }
        }
    }
}

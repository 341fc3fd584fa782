/*
 * Stores, extracts and lists download packages inside one folder per process, whose path comes
 * from FSUtil.getFSPath for an rfc, a company GUID and a process GUID. saveZip writes an incoming
 * stream there as a named file, and unzipFolder extracts only that zip's .xml and .json entries
 * beside it. The two list methods search that folder and its subfolders, either for zip files or
 * for documents of one DocType. No state is kept between calls, since each path is rebuilt from
 * the three keys, so the folder must already exist before saveZip can write.
 */
using Ionic.Zip;
using SynchronizerFileManager.FileSystem;
using SynchronizerLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SyncCommon.Util;

namespace SynchronizerFileManager.Document
{
    /// <summary>
    /// Clase utilitaria para manejar acciones con un zip, y los documentos que contiene
    /// </summary>
    public class ZipUtil
    {

        /// <summary>
        /// Any failure is logged and returns false. The folder is not created here, so a missing
        /// folder makes FileStream throw and the method returns false. The stream is copied from
        /// its current position to its end.
        /// </summary>
        public bool saveZip(string rfc, string guidCompany, string guidProcess, Stream zipFile, string filename)
        {

            string FilePath = getFilePath(rfc, guidCompany, guidProcess, filename);

            try
            {

                //Elimina el archivo
                if (File.Exists(FilePath))
                {
                    File.Delete(FilePath);
                }

                //Guarda el archivo en el S.O
                using (FileStream file = new FileStream(FilePath, FileMode.Create, FileAccess.Write))
                {
                    zipFile.CopyTo(file);
                }


            }
            catch (Exception ex)
            {
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns an empty list, not null, when the process folder is missing.
        /// </summary>
        public List<string> getListDocumentPaths(string rfc, string guidCompany, string guidProcess, DocType docType)
        {

            string companyPath = getCompanyPath(rfc, guidCompany, guidProcess);

            if (!Directory.Exists(companyPath))
            {
                Logger.LogWarn(GetType().Name, "El directorio del proceso de descarga para la empresa no existe");
                return new List<string>();
            }

            // A DocType other than XML or JSON yields an empty extension, so the filter becomes
            // "*" and every file is listed, zips included.
            var ext = getExtByDocType(docType);

            var filter = "*" + ext;

            return Directory.EnumerateFiles(companyPath, filter, SearchOption.AllDirectories).ToList();
        }

        /// <summary>
        /// Returns false when the zip is missing, holds no .xml or .json entries, or throws while
        /// being read. Entries that are skipped do not change a true result.
        /// </summary>
        public bool unzipFolder(string rfc, string guidCompany, string guidProcess, string filename)
        {

            string FilePath = getFilePath(rfc, guidCompany, guidProcess, filename);

            if (!File.Exists(FilePath))
            {
                Logger.LogWarn(GetType().Name, "El archivo zip " + FilePath + " no existe");
                return false;
            }

            string folderPath = Path.GetDirectoryName(FilePath);

            try
            {
                using (ZipFile zip = new ZipFile(FilePath))
                {
                    // Extensions are lowered before comparing, so "A.XML" is kept while "a.pdf" is
                    // ignored.
                    var listEntries = zip.Entries.Where(x => Path.GetExtension(x.FileName).ToLower().Equals(".xml") || Path.GetExtension(x.FileName).ToLower().Equals(".json"));

                    if (listEntries.Count() == 0)
                    {
                        Logger.LogWarn(GetType().Name, "El archivo " + filename + " no contiene documentos");
                        return false;
                    }

                    foreach (ZipEntry currentFile in listEntries)
                    {
                        string entryFilename = currentFile.FileName;
                        // Entry names can carry ".." or rooted parts, and such entries are skipped
                        // rather than written outside the zip's folder.
                        if (!isInsideFolder(folderPath, entryFilename))
                        {
                            Logger.LogWarn(GetType().Name, "La entrada " + entryFilename + " del archivo " + filename + " queda fuera del directorio de destino");
                            continue;
                        }
                        // A file that already exists is left as is, so running unzipFolder again
                        // on the same zip writes only the missing entries.
                        if (!File.Exists(Path.Combine(folderPath, entryFilename)))
                        {
                            currentFile.Extract(folderPath);
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                return false;
            }

            return true;
        }

        public List<string> getListZipFiles(string rfc, string guidCompany, string guidProcess)
        {

            string companyPath = getCompanyPath(rfc, guidCompany, guidProcess);

            if (!Directory.Exists(companyPath))
            {
                Logger.LogWarn(GetType().Name, "El directorio del proceso de descarga para la empresa no existe");
                return new List<string>();
            }

            return Directory.EnumerateFiles(companyPath, "*.ZIP", SearchOption.AllDirectories).ToList();

        }

        /// <summary>
        /// Resolves both paths and compares them by prefix. With folderPath C:\d\p, the entry
        /// "..\x.xml" resolves to C:\d\x.xml, which lacks the prefix C:\d\p\ and is rejected. The
        /// added trailing separator also rejects C:\d\p2\x.xml, which a bare C:\d\p prefix would
        /// accept.
        /// </summary>
        private bool isInsideFolder(string folderPath, string entryFilename)
        {
            string basePath = Path.GetFullPath(folderPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string entryPath = Path.GetFullPath(Path.Combine(folderPath, entryFilename));
            return entryPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private string getFilePath(string rfc, string guidCompany, string guidProcess, string filename)
        {
            return Path.Combine(getCompanyPath(rfc, guidCompany, guidProcess), filename);
        }

        private string getCompanyPath(string rfc, string guidCompany, string guidProcess)
        {
            FSUtil fSUtil = new FSUtil();
            return fSUtil.getFSPath(rfc, guidCompany, guidProcess);
        }

        private string getExtByDocType(DocType docType)
        {
            string ext = "";
            switch (docType)
            {
                case DocType.XML:
                    ext = ".xml";
                    break;
                case DocType.JSON:
                    ext = ".json";
                    break;
            }
            return ext;
        }
    }

}

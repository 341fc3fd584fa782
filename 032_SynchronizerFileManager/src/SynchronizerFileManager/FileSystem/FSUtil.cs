/*
 * Builds and manages the on-disk folders for download processes, laid out as <assembly
 * dir>/DownloadXML/<rfc>/<guidCompany>/<guidProcess>. The public methods derive that path with
 * getFSPath, then create it, delete it recursively, check a file in it, or clear its .xml, .json
 * and .zip files. getFolderPath returns "" for a missing folder, and deleteDownloadedFiles and
 * fileExist treat that "" as the signal to stop with false. File-system exceptions inside the
 * helpers are logged and turned into false rather than passed on.
 */
using SynchronizerLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SynchronizerFileManager.FileSystem
{
    public class FSUtil
    {

        /// <summary>
        /// Name of the root folder under the assembly directory. Every path this class builds
        /// passes through it.
        /// </summary>
        private string DownloadFolder = "DownloadXML";

        public bool createCompanyFolder(string rfc, string guidCompany, string guidProcess)
        {

            var pathFolder = getFSPath(rfc, guidCompany, guidProcess);

            if (!createFolder(pathFolder))
            {
                return false;
            }

            return true;
        }

        public bool deleteCompanyFolder(string rfc, string guidCompany, string guidProcess)
        {

            var pathFolder = getFSPath(rfc, guidCompany, guidProcess);

            if (!deleteFolder(pathFolder))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Computes the path only, without touching the disk. With the assembly in /app/bin and the
        /// keys RFC1, G1 and P1, the result is /app/bin/DownloadXML/RFC1/G1/P1.
        /// </summary>
        public string getFSPath(string rfc, string guidCompany, string guidProcess)
        {
            string rootDownloadFolder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), DownloadFolder);
            string companyFolderPath = Path.Combine(Path.Combine(rfc, guidCompany), guidProcess);
            return Path.Combine(rootDownloadFolder, companyFolderPath);
        }

        public string getFolderPath(string rfc, string guidCompany, string guidProcess)
        {

            var pathFolder = getFSPath(rfc, guidCompany, guidProcess);

            if (!Directory.Exists(pathFolder))
            {
                Logger.LogWarn(GetType().Name, "El folder del proceso de descarga para la empresa no existe");
                return "";
            }

            return pathFolder;
        }

        public bool deleteDownloadedFiles(string rfc, string guidCompany, string guidProcess)
        {

            string companyFolderPath = getFolderPath(rfc, guidCompany, guidProcess);

            // An empty string here means the process folder is missing, which counts as failure.
            if (companyFolderPath.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "Es posible que el folder con el RFC: " + rfc + " y con el GuidCompany: " + guidCompany);
                return false;
            }


            try
            {

                // The three extensions are cleared in this order, and the method stops at the
                // first failure. Files already deleted stay deleted, so a false result can leave
                // the folder partly emptied.
                if (!deleteFilesByExt(companyFolderPath, ".xml"))
                {
                    Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + "- Error al intentar eliminar los archivos de la carpeta con el RFC: " + rfc + ", con el GuidCompany: " + guidCompany + " y con el requestId: " + guidProcess);
                    return false;
                }

                if (!deleteFilesByExt(companyFolderPath, ".json"))
                {
                    Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + "- Error al intentar eliminar los archivos de la carpeta con el RFC: " + rfc + ", con el GuidCompany: " + guidCompany + " y con el requestId: " + guidProcess);
                    return false;
                }

                if (!deleteFilesByExt(companyFolderPath, ".zip"))
                {
                    Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + "- Error al intentar eliminar los archivos de la carpeta con el RFC: " + rfc + ", con el GuidCompany: " + guidCompany + " y con el requestId: " + guidProcess);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Reached when the enumeration in deleteFilesByExt throws, since that call sits
                // outside deleteFiles' own handlers.
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }

            return false;

        }

        public bool fileExist(string rfc, string guidCompany, string guidProcess, string filename)
        {

            string companyFolderPath = getFolderPath(rfc, guidCompany, guidProcess);

            if (companyFolderPath.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "Es posible que el folder con el RFC: " + rfc + " y con el GuidCompany: " + guidCompany);
                return false;
            }

            return File.Exists(Path.Combine(companyFolderPath, filename));

        }

        //
        // Metodos auxiliares
        //

        private bool createFolder(string pathFolder)
        {

            try
            {

                // Directory.CreateDirectory also creates any missing parent folders, so the rfc
                // and company levels appear on the first call.
                if (!Directory.Exists(pathFolder))
                {
                    Directory.CreateDirectory(pathFolder);
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                return false;
            }
        }

        private bool deleteFolder(string pathFolder)
        {

            try
            {

                // The recursive delete removes all files and subfolders. A missing folder raises
                // DirectoryNotFoundException, which is an IOException, and yields false.
                Directory.Delete(pathFolder, true);
                return true;

            }
            catch (IOException ex)
            {
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ex.Message, ex);
                return false;
            }
            catch (Exception ex)
            {
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ex.Message, ex);
                return false;
            }
        }

        private bool deleteFiles(List<String> listFiles)
        {

            try
            {

                // Stops at the first file that cannot be deleted, and files earlier in the list
                // are already gone by then.
                for (int i = 0; i < listFiles.Count; i++)
                {
                    File.Delete(listFiles[i]);

                }

                return true;
            }
            catch (IOException ex)
            {
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            catch (Exception ex)
            {
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }

            return false;

        }

        private bool deleteFilesByExt(string companyFolderPath, string ext)
        {


            // SearchOption.AllDirectories also picks up files in subfolders created by extraction. The
            // extension is matched without regard to case, as Windows matches "*.zip" to the ".ZIP"
            // downloads; Mono's search patterns are case-sensitive.
            List<String> fileList = Directory.EnumerateFiles(companyFolderPath, "*", SearchOption.AllDirectories)
                .Where(file => file.EndsWith(ext, StringComparison.OrdinalIgnoreCase)).ToList();

            // An empty list deletes nothing and counts as success.
            if (!deleteFiles(fileList))
            {
                Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + "- Error al intentar eliminar los archivos " + ext + " de la carpeta de la empresa");
                return false;
            }

            return true;

        }

    }
}

using DSLCommon.ErrorHandling;
using System;
using System.Collections.Generic;
using System.IO;
using ContentManager.Common;
using ContentManager.ContentFileSystem;
using ContentManager.Entities;
using TorvoTo.ConfigurationServices;
using System.Linq;
using System.Text.RegularExpressions;
using System.Reflection;

namespace ContentManager.ContentFileSystem
{
    /// <summary>
    /// Stores files under a per-company root split into single-letter subfolders A to Z, picking
    /// the folder with the fewest files written in this process.
    /// </summary>
    public class ContentFSUtil
    {
        #region SingleTon.

        private static volatile ContentFSUtil instance;
        private static object syncInst = new object();

        public static ContentFSUtil Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncInst)
                    {
                        // The second check inside the lock keeps two threads that both saw null
                        // from building two instances. volatile makes the published reference
                        // visible to other threads.
                        if (instance == null)
                        {
                            instance = new ContentFSUtil();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        #region Variables generales.

        private ConfigurationClient _config;
        private string PREFIX_SQL = "SQL";
        private string prefixPathFSD = "";
        private string prefixPathFSO = "";
        private string pathFS = "";
        private static object syncRoot = new object();

        private string[] directories = new string[]{"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T",
                                                    "U","V","W","X","Y","Z"};
        #endregion

        #region Constructor e Inicializador.

        /// <summary>
        /// Settings are read once here, and Instance never builds more than one object.
        /// </summary>
        public ContentFSUtil()
        {
            _config = new ConfigurationClient();
            prefixPathFSD = (string)_config.GetValue("ContentManager", "AppSettings", "prefixFSDocument");
            prefixPathFSO = (string)_config.GetValue("ContentManager", "AppSettings", "prefixFSOther");
            pathFS = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
        }
        #endregion        

        /// <summary>
        /// Función para escribir un documento y/u otros en un File System.
        /// </summary>
        /// <param name="guidCompany">Identificador de la Compañía</param>
        /// <param name="guidDoc">Identificador del documento</param>
        /// <param name="fileStream">Contenido del archivo</param>
        /// <param name="docType">Tipo de documento a escribir</param>
        /// <param name="auxPath">Nombre del archivo guardado en el File System</param>
        /// <returns>Subdirectorio donde se guardó el archivo en el File System</returns>
        public String writeContent(String guidCompany, String guidDoc, Stream fileStream, DBDocumentType docType, out string auxPath)
        {
            // Returns the letter subfolder, with the file name in auxPath; both are needed later
            // to read or delete the file. fileStream is disposed only once the try below is
            // reached, not on the earlier null returns.
            string msg = String.Format("Comienza a escribir el documento {0} en el File System", guidDoc);

            LoggerMessage<ContentFSUtil>.loggerStart(MethodBase.GetCurrentMethod().Name,
                                                     msg, this);

            //Obtenemos la ruta del File System.
            String fileSystemPath = getPathFS(guidCompany, docType);
            if (fileSystemPath == null)
            {
                auxPath = "";
                return null;
            }
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La ruta del File System es " + fileSystemPath, this);
            //Obtenemos cual es el subdirectorio con menos documentos.
            String subDirectory = getSubDirectoryToUse(guidCompany, docType);
            //Construimos la ruta totalita.
            String docDirectory = (!subDirectory.Equals("")) ? Path.Combine(fileSystemPath, subDirectory) : "";
            //Si no existe creamos el directorio.
            if (!Directory.Exists(docDirectory))
            {
                try
                {
                    // When getSubDirectoryToUse failed, docDirectory is empty and CreateDirectory
                    // throws ArgumentException, so the write ends here with null.
                    Directory.CreateDirectory(docDirectory);
                }
                catch (Exception ex)
                {
                    LoggerMessage<ContentFSUtil>.loggerCritical(MethodBase.GetCurrentMethod().Name, "No se puede crear el directorio" + ex.Message, this);
                    auxPath = "";
                    return null;
                }
            }
            // Combine the base folder with your specified folder name
            String folderPath = Path.Combine(docDirectory, guidDoc);
            // guidDoc is joined as given, so this rejects names such as "..\x" or rooted paths
            // that would resolve outside the letter folder.
            if (!isInsideFolder(docDirectory, folderPath))
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodBase.GetCurrentMethod().Name, "La ruta del documento está fuera del directorio del File System " + folderPath, this);
                auxPath = "";
                return null;
            }
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La ruta del documento en el File System es " + folderPath, this);
            try
            {
                // The static lock serializes delete and create across all writes, so two writers
                // to the same path never interleave.
                lock (syncRoot) // Mientras se mueve o trabaja en archivos y carpetas no permite seguir avansando
                {
                    // An existing file with this name is replaced, not appended to.
                    if (File.Exists(folderPath))
                    {
                        File.Delete(folderPath);
                    }
                    LoggerMessage<ContentFSUtil>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Crea el documento en el File System", this);
                    using (var outputFile = new FileStream(folderPath, FileMode.Create, FileAccess.Write))
                    {
                        fileStream.CopyTo(outputFile);
                    }
                    LoggerMessage<ContentFSUtil>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Documento guardado en el File System", this);
                }
            }
            catch (PathTooLongException)
            {
                // Keeps the first 250 characters and re-appends the extension. For example, a
                // 300-character path ending in .xml becomes 254 characters.
                string extension = Path.GetExtension(folderPath);
                folderPath = folderPath.Substring(0, 250) + extension;

                // The catch below does not catch errors thrown in this retry. They reach the
                // caller after finally disposes the stream.
                lock (syncRoot) // Mientras se mueve o trabaja en archivos y carpetas no permite seguir avansando
                {
                    if (File.Exists(folderPath))
                    {
                        File.Delete(folderPath);
                    }
                    LoggerMessage<ContentFSUtil>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Crea el documento en el File System", this);
                    using (var outputFile = new FileStream(folderPath, FileMode.Create, FileAccess.Write))
                    {
                        fileStream.CopyTo(outputFile);
                    }
                    LoggerMessage<ContentFSUtil>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Documento guardado en el File System", this);
                    // Returning here skips loggerStop. auxPath holds the truncated name, which a
                    // later read must use.
                    auxPath = Path.GetFileName(folderPath);
                    return subDirectory;
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodBase.GetCurrentMethod().Name, "No se puede guardar en el directorio " + ex.Message, this);
                auxPath = "";
                return null;
            }
            finally
            {
                // Runs on success and failure alike, so the caller must not reuse fileStream
                // afterwards.
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }
            }
            LoggerMessage<ContentFSUtil>.loggerStop(MethodBase.GetCurrentMethod().Name,
                                                         "Termina de escribir el documento en el File System", this);
            auxPath = Path.GetFileName(folderPath);
            return subDirectory;
        }

        /// <summary>
        /// Función para eliminar un documento y u otro del File System
        /// </summary>
        /// <param name="guidCompany">Identificador de la Compañía</param>
        /// <param name="fileNameDoc">Nombre del archivo a eliminar</param>
        /// <param name="subDirectory">Subdirectorio donde esta el documento a eliminar</param>
        /// <param name="docType">Tipo de documento</param>
        /// <returns>true si se elimina el archivo</returns>
        public bool delete(string guidCompany, string fileNameDoc, string subDirectory, DBDocumentType docType)
        {

            //Obtenemos la ruta del File System.
            String fileSystemPath = getPathFS(guidCompany, docType);
            if (fileSystemPath == null)
            {
                return false;
            }
            //Se construye la ruta del archivo.
            String currentPath = Path.Combine(fileSystemPath, subDirectory);
            //Se concatena el nombre del archivo mas el formato
            String fileToDelete = Path.Combine(currentPath, fileNameDoc);
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La ruta del documento a eliminar en el File System es " + fileToDelete, this);
            // The check is against the company root, not the subfolder, so subDirectory may name
            // any folder under it.
            if (!isInsideFolder(fileSystemPath, fileToDelete))
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodBase.GetCurrentMethod().Name, "La ruta del documento está fuera del directorio del File System " + fileToDelete, this);
                return false;
            }
            //Se elimina el archivo.
            try
            {
                // File.Delete does not throw for a file absent from an existing folder, so true
                // does not prove a file was removed.
                File.Delete(fileToDelete);
                return true;
            }
            catch (Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodBase.GetCurrentMethod().Name, "No se puede eliminar el archivo " + ex.Message, this);
                return false;
            }
        }

        /// <summary>
        /// Funcion para obtener el documento o otro del file system
        /// </summary>
        /// <param name="guidCompany">Identificador de la compañia</param>
        /// <param name="filenameDoc">El nombre del archivo mas la extensión del mismo</param>
        /// <param name="subDirectory">El subdirectorio donde esta el documento</param>
        /// <param name="docType">El tipo de documento</param>
        /// <returns></returns>
        public Stream getContentFile(String guidCompany, String filenameDoc, String subDirectory, DBDocumentType docType)
        {
            //Obtenemos la ruta del File System.
            String fileSystemPath = getPathFS(guidCompany, docType);
            if (fileSystemPath == null)
            {
                return null;
            }
            //Se construye la ruta del archivo.
            String currentPath = Path.Combine(fileSystemPath, subDirectory);
            //Se concatena el nombre del archivo mas el formato
            String fileToDelete = Path.Combine(currentPath, filenameDoc);
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La ruta del documento en el File System es " + fileToDelete, this);
            // Same root check as delete; subDirectory and filenameDoc come from the caller.
            if (!isInsideFolder(fileSystemPath, fileToDelete))
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodBase.GetCurrentMethod().Name, "La ruta del documento está fuera del directorio del File System " + fileToDelete, this);
                return null;
            }

            try
            {
                // The caller owns and must dispose the returned stream. FileShare.Read lets other
                // readers open the file meanwhile.
                return new FileStream(fileToDelete, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodBase.GetCurrentMethod().Name, "No se puede recuperar el contenido del archivo " + ex.Message, this);
                return null;
            }
        }

        /// <summary>
        /// Función para obtener el documento o otro del file system
        /// </summary>
        /// <param name="guidCompany">Identificador de la compañía</param>
        /// <param name="guidDoc">Guid del documento</param>
        /// <param name="docType">Tipo de documento</param>
        /// <returns></returns>
        public Stream getContentFile(String guidCompany, String guidDoc, DBDocumentType docType)
        {
            //Obtenemos la ruta del File System.
            String fileSystemPath = getPathFS(guidCompany, docType);
            if (fileSystemPath == null)
            {
                return null;
            }
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La ruta del File System es " + fileSystemPath, this);
            String pattern = @"(\\|\/)([a-zA-Z])(\\|\/)(" + guidDoc + @")";
            //Se busca si exite el guid en algun directorio del file system.
            var matches = Directory.GetFiles(fileSystemPath, "*.*", SearchOption.AllDirectories)
                                   .Where(p => Regex.Match(p, pattern).Success).FirstOrDefault();

            // The recursive scan runs before this try, so its IO errors reach the caller. It lists
            // every file under the root on each call.
            try
            {
                if (!object.ReferenceEquals(matches, null))
                {
                    String filename = matches.ToString();
                    LoggerMessage<ContentFSUtil>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La ruta del documento en el File System es " + fileSystemPath, this);
                    return new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodBase.GetCurrentMethod().Name, "No se puede recuperar el contenido del archivo " + ex.Message, this);
                return null;
            }
        }

        /// <summary>
        /// Metodo para validar la estructura del file system.
        /// </summary>
        /// <param name="guidCompany">Identificador de la compañia</param>
        /// <param name="docType">Tipo de documento</param>
        /// <returns></returns>
        private bool validateDirectory(String guidCompany, DBDocumentType docType)
        {
            //Verificamos que la estructura existe sino la creamos.
            bool result = true;
            // Creates the 26 letter folders only when the count check fails; the result is also
            // true when they already exist.
            LoggerMessage<ContentFSUtil>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Valida la estructura del File system", this);
            if (!existsDirectories(guidCompany, docType))
            {
                result = createDirectories(guidCompany, docType);
            }
            return result;
        }

        /// <summary>
        /// Metodo para verificar si exite la estructura del file system.
        /// </summary>
        /// <param name="guidCompany">Identificador de la compañia.</param>
        /// <param name="docType">Tipo de documento</param>
        /// <returns></returns>
        private bool existsDirectories(String guidCompany, DBDocumentType docType)
        {
            //Obtenemos la ruta del File System.
            var fileSystemPath = getPathFS(guidCompany, docType);
            // Matches only paths whose last segment is a single letter, so other folders under the
            // root are not counted.
            var regexDir = @"(\\|\/)[a-zA-Z]$";
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La ruta del File System es " + fileSystemPath, this);
            // Any 26 one-letter folders pass, whichever letters they are. A null root makes
            // GetDirectories throw, so the result is false.
            try
            {
                LoggerMessage<ContentFSUtil>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Obteniendo la estructura del File system", this);
                //Recuperamos todos los directorios que hay dentro de la ruta del file system.
                var directories = Directory.GetDirectories(fileSystemPath)
                                    .Where(p => Regex.Match(p, regexDir).Success).ToList();
                //Verificamos que exista la misma cantidad de la estructura del File System.
                return directories.Count == this.directories.Length;
            }
            catch (Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodBase.GetCurrentMethod().Name, "No se puede identificar la estructura del file system " + ex.Message, this);
                return false;
            }
        }

        /// <summary>
        /// Metodo para crear la estructura del file system.
        /// </summary>
        /// <param name="guidCompany">Identificador de la compañia.</param>
        /// <param name="docType">Tipo de documento DOCUMENT o OTHER.</param>
        /// <returns></returns>
        private bool createDirectories(String guidCompany, DBDocumentType docType)
        {
            string fileSystemPath = getPathFS(guidCompany, docType);
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La ruta del File System es - " + fileSystemPath, this);
            try
            {
                LoggerMessage<ContentFSUtil>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Creando la estructura del File system", this);
                // Existing folders are skipped, so this can be rerun. A failure part way leaves
                // the earlier letters created.
                foreach (String item in this.directories)
                {
                    var newDir = Path.Combine(fileSystemPath, item);

                    if (!Directory.Exists(newDir))
                    {
                        Directory.CreateDirectory(newDir);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodBase.GetCurrentMethod().Name, "No se puede crear la estructura del file system " + ex.Message, this);

                return false;
            }
            return true;
        }

        private string getSubDirectoryToUse(String guidCompany, DBDocumentType docType)
        {
            try
            {
                string fileSystemPath = getPathFS(guidCompany, docType);
                LoggerMessage<ContentFSUtil>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La ruta del File System es " + fileSystemPath, this);
                // Counts are keyed by guidCompany as passed, so ids that differ in case get
                // separate counters.
                CompanyDirectory companyDirectory = DirectoryDictionary.getCompanyDirectory(guidCompany);
                KeyValuePair<string, int> folderDictionary = new KeyValuePair<string, int>();

                if (docType == DBDocumentType.DOCUMENT)
                {
                    // The second OrderBy is stable, so ties in count keep alphabetical order. With
                    // A=2, B=1 and C=1 the pick is B.
                    folderDictionary = companyDirectory.documentFolder.manager.OrderBy(x => x.Key).OrderBy(x => x.Value).FirstOrDefault();
                    // The key already exists, so this adds one to its count. The count rises
                    // before the file is written, even if the write then fails.
                    companyDirectory.documentFolder.setCountFiles(folderDictionary.Key, folderDictionary.Value);
                }
                else
                {
                    folderDictionary = companyDirectory.otherFolder.manager.OrderBy(x => x.Key).OrderBy(x => x.Value).FirstOrDefault();
                    companyDirectory.otherFolder.setCountFiles(folderDictionary.Key, folderDictionary.Value);
                }

                LoggerMessage<ContentFSUtil>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Obteniendo la subcarpeta con menor cantidad de archivos del File System", this);
                return folderDictionary.Key;
            }
            catch (Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodBase.GetCurrentMethod().Name, "No se puede obtener el subdirectorio a usar " + ex.Message, this);
                // An empty letter makes writeContent fail rather than write into the root.
                return "";
            }
        }

        private static bool isInsideFolder(string baseFolder, string path)
        {
            try
            {
                // An empty base means the current directory. GetFullPath also resolves ".."
                // segments before the comparison.
                string fullBase = Path.GetFullPath(String.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
                if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    // The trailing separator keeps a base of C:\root from accepting C:\root2\x.
                    fullBase += Path.DirectorySeparatorChar;
                }
                string fullPath = Path.GetFullPath(path);
                // Case is ignored, so C:\Root\a counts as inside C:\root.
                return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Invalid characters or a null path count as outside.
                return false;
            }
        }

        private string getPathFS(String guidCompany, DBDocumentType docType)
        {
            // Rejects separators and other invalid file-name characters so the id cannot add path
            // levels. A null or empty id passes this check.
            if (!String.IsNullOrEmpty(guidCompany) && guidCompany.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodBase.GetCurrentMethod().Name, "El identificador de la compañía no es un nombre de carpeta válido " + guidCompany, this);
                return null;
            }
            //Path + Doc + guidComany
            string _prefixPath = string.Format("{0}_{1}", prefixPathFSD, guidCompany);
            //Path + Other + guidComany
            string _prefixPathOther = string.Format("{0}_{1}", prefixPathFSO, guidCompany);
            //guidCompany + SQL
            string rootFolder = String.Format("{0}_{1}", guidCompany, PREFIX_SQL);
            //Path + guidCompany + SQL
            string fileSystemPath = Path.Combine(pathFS, rootFolder);
            //Path + guidCompany + SQL + Path + Doc + guidCompany
            string path = (docType == DBDocumentType.DOCUMENT) ? Path.Combine(fileSystemPath, _prefixPath) : Path.Combine(fileSystemPath, _prefixPathOther);
            // For company g1 and DOCUMENT the layout is
            // {indexLocationPath}\g1_SQL\{prefixFSDocument}_g1. OTHER and UNDEFINED both use
            // prefixFSOther.
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La ruta del File System es " + path, this);

            try
            {
                //Verificamos que esta el directorio y sino lo creamos.
                if (!Directory.Exists(path))
                {
                    // Every caller, reads and deletes included, creates the company folder as a
                    // side effect.
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error al crear la carpeta del file system " + ex.Message, this);
                return null;
            }
            //Si todo es correcto regresamos el path.
            return path;
        }
    }
}

/*
 * Reads and writes per-company files under one working folder in the system temp directory, and
 * reads templates embedded in the assembly. The static constructor sets that folder to FixDoc40
 * under Path.GetTempPath() and creates it before any member runs. getCompanyPath adds a subfolder
 * named by the company GUID and creates it if needed. Each document therefore lives at
 * <temp>/FixDoc40/<guidCompany>/<guidDocument> with an .xml or .json extension.
 */
using System.IO;
using System.Xml.Linq;
using System.Reflection;

namespace Migrador.Common
{
    public class FileUtil
    {

        /// <summary>
        /// Set once by the static constructor and then only read, by getCompanyPath.
        /// </summary>
        private static string _TMPPATH;

        static FileUtil()
        {
            _TMPPATH = getTmpDirectory();
        }

        public static string getContentFile(string guidCompany, string guidDocument, bool isJson = false)
        {
            // Only the extension changes: a guidDocument of "abc" gives "abc.json" when isJson is
            // true and "abc.xml" otherwise.
            string fileName = (isJson) ? guidDocument + ".json" : guidDocument + ".xml";
            string pathCompany = getCompanyPath(guidCompany);

            string pathFile = Path.Combine(pathCompany, fileName);
            using (StreamReader stremReader = new StreamReader(pathFile))
            {
                return stremReader.ReadToEnd();
            }
        }

        public static void saveXML(string guidCompany, XElement element, string guidDocument)
        {
            string fileName = guidDocument + ".xml";
            string pathCompany = getCompanyPath(guidCompany);
            string pathFile = Path.Combine(pathCompany, fileName);

            deleteFile(pathFile);

            // DisableFormatting writes the element without added indentation or line breaks.
            element.Save(pathFile, SaveOptions.DisableFormatting);
        }

        public static string loadFile(string filename)
        {
            var assembly = Assembly.GetExecutingAssembly();
            string directoryName = "XMLTemplate";
            // Manifest resource names join the assembly name, the folder and the file with dots.
            // For an assembly named A, loadFile("XmlMetadata.xml") looks up
            // "A.XMLTemplate.XmlMetadata.xml". A name that matches no resource gives a null
            // stream, and the StreamReader constructor then throws.
            string resourceName = string.Format("{0}.{1}.{2}", assembly.GetName().Name, directoryName, filename);
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            {
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        #region Private

        private static string getTmpDirectory()
        {
            string tempPath = Path.GetTempPath();
            string pathMigrador = Path.Combine(tempPath, "FixDoc40");
            if (!Directory.Exists(pathMigrador))
            {
                Directory.CreateDirectory(pathMigrador);
            }

            return pathMigrador;
        }

        private static void deleteFile(string filename)
        {
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
        }

        private static string getCompanyPath(string guidCompany)
        {
            // Creating the folder here lets callers write into it at once; an existing folder is
            // reused as is.
            string pathCompany = Path.Combine(_TMPPATH, guidCompany);

            if (!Directory.Exists(pathCompany))
            {
                Directory.CreateDirectory(pathCompany);
            }

            return pathCompany;
        }

        #endregion
    }
}

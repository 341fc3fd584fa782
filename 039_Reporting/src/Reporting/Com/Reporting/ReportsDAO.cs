/*
 * Reads, writes and lists RDL template files in the reportes folder under the ReportingPath
 * setting, or in its per-application subfolder when an application number is given. Carpeta builds
 * the folder for every method, and Path.GetFileName keeps names inside it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Reporting.Com.Reporting.util;

namespace Reporting.Com.Reporting
{
    /// <summary>
    /// The store of RDL templates: the files of ReportingPath\reportes, and of ReportingPath\reportes\&lt;aplicacion&gt;
    /// for the templates of one application.
    /// </summary>
    internal class ReportsDAO
    {
        private static string Carpeta(int? aplicacion)
        {
            string carpeta = Path.Combine(ConfigurationManager.AppSettings["ReportingPath"], "reportes");
            // With aplicacion 5 the folder is ReportingPath\reportes\5; null keeps the shared
            // folder.
            return aplicacion == null ? carpeta : Path.Combine(carpeta, aplicacion.ToString());
        }

        public string GetReport(string name, int? aplicacion = null)
        {
            string archivo = Path.Combine(Carpeta(aplicacion), Path.GetFileName(name));
            // A missing template gives null.
            return File.Exists(archivo) ? File.ReadAllText(archivo) : null;
        }

        public bool SetReport(string session, string name, string report, int? aplicacion = null)
        {
            try
            {
                // Creating the folder first lets a new application's first template be written.
                Directory.CreateDirectory(Carpeta(aplicacion));
                File.WriteAllText(Path.Combine(Carpeta(aplicacion), Path.GetFileName(name)), report);
                return true;
            }
            catch (Exception)
            {
                // Any failure is reported as false.
                return false;
            }
        }

        public List<FileExtInfo> GetReports(int? aplicacion = null)
        {
            DirectoryInfo carpeta = new DirectoryInfo(Carpeta(aplicacion));
            if (!carpeta.Exists)
                return new List<FileExtInfo>();
            // Only *.rdl files are listed, with times in the sortable pattern yyyy-MM-ddTHH:mm:ss.
            return carpeta.GetFiles("*.rdl").Select(f => new FileExtInfo { Name = f.Name, LastWriteTime = f.LastWriteTime.ToString("s") }).ToList();
        }
    }
}

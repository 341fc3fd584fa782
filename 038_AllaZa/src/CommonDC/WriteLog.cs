using AllaZa.Repository.Parameters;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace AllaZa.CommonDC
{
    /// <summary>
    /// Builds the migration log text file for one migration. Each call to migration opens the file,
    /// appends to it and closes it again.
    /// </summary>
    class WriteLog
    {
        private StreamWriter _logProcess;

        /// <summary>
        /// Row separator drawn under each section heading of the log.
        /// </summary>
        private const string separador = "============================================================================================================================================================================";

        /// <summary>
        /// Column widths for the fixed-width detail tables. The same width pads a header cell and
        /// the data cell under it, so changing one value moves that whole column.
        /// </summary>
        private const int migProcType = 17;
        private const int migDocType = 21;
        private const int migFecha = 17;
        private const int migUUID = 41;
        private const int migSerie = 7;
        private const int migFolio = 7;
        private const int migRFC = 17;
        private const int migFileName = 29;
        private const int migFileType = 21;

        private string _fileName = string.Empty;

        /// <summary>
        /// The path is resolved here, and for a migration type the folder is created here as well.
        /// This happens before anything is written to the file.
        /// </summary>
        public WriteLog(string filename, string type)
        {
            _fileName = getPathLog(filename, type);
        }

        /// <summary>
        /// Incian los valores correspondientes y principales de la carpeta y el nombre del archivo para retorno de este.
        /// </summary>
        /// <param name="fileName">nombre del archivo que posteriormente creara la aplicacion.</param>
        /// <param name="type">tipo de proceso que se realizara.</param>
        /// <returns>nombre del archivo con el path completo asignado con el nombre asignado y el tipo seleccionado por la aplicacion.</returns>
        private string getPathLog(string fileName, string type)
        {
            // The base folder comes from the configuration service. A result of null or empty is
            // passed straight on to Path.Combine.
            string fileLog = (string)new TorvoTo.ConfigurationServices.ConfigurationClient().GetValue("DigitalStorage","AppSettings","indexLocationPath");
            // The ToUpper call throws when type is null. Matching is case-insensitive, so
            // "migration", "MIGRATION" and "3" all take the same branch.
            switch (type.ToUpper())
            {
                case "MIGRATION" : 
                case "3":
                    fileLog = Path.Combine(fileLog,"migradorADD");
                    // CreateDirectory would also succeed if the folder already existed. The check
                    // only skips that call.
                    if(!Directory.Exists(fileLog))
                       Directory.CreateDirectory(fileLog);
                    fileLog = Path.Combine(fileLog, fileName + ".txt");
                    break;
                // For any other type the configured folder itself is returned as the file path,
                // with no file name added to it.
                default: break;

            }
            return fileLog;
        }

        /// <summary>
        /// Cierra el archivo de texto que se estaba generando y almacena toda la informacion de la bitacora.
        /// </summary>
        private void closeLog()
        {
            // Close flushes the buffered writer. If this step is skipped, the lines written last
            // may never reach the disk.
            _logProcess.Close();
        }

        /// <summary>
        /// Se agrega a la Bitácora, al finalizar el proceso de migración, el resumen de resultados del proceso.
        /// </summary>
        /// <param name="data">Contiene toda la informacion de los resultados del proceso de migracion.</param>
        /// <returns>Retorna el nombre del archivo que acaba de realizar la transferencia.</returns>
        public string migration(OutputMigratorLog data)
        {
            try
            {
                Assembly thisAssem = Assembly.GetExecutingAssembly();
                System.Diagnostics.FileVersionInfo fileInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(thisAssem.Location);
                string version = fileInfo.FileVersion;

                // The true flag opens the file for appending. Running it again with the same name
                // adds another summary after the earlier ones instead of replacing them.
                _logProcess = new StreamWriter(_fileName, true, Encoding.UTF8);
                /*Resumen del proceso*/
                logLine("");
                logLine("BITÁCORA DE CONVERSIÓN ADD");
                logLine("");
                logLine("BriteVex® " + data.applicative + " Versión " + data.applicativeVersion);
                logLine("BriteVex® Componentes Versión " + version);
                logLine("Fecha y hora de inicio: " + data.fechaInicio);
                logLine("Fecha y hora de término: " + data.fechaTermino);
                logLine("Empresa: " + data.aliasCompany);
                logLine("Índice del ADD: " + data.indice);
                logLine("");
                logLine("");
                logLine("RESUMEN PROCESO");
                logLine(separador);
                // The count is padded to 10 characters so it lines up with the per-type counts
                // below. It is a string, so it is padded and not formatted.
                logLine("Total de documentos convertidos con éxito        : " + data.totalConvDocs.PadLeft(10, ' '));
                /*Cantidad de documentos del total de la conversion por cada uno de los tipos*/
                foreach (CountDocs item in data.detailCountDocs)
                {
                    string name = item.TypeDoc;
                    // The type name is padded to 40 characters so that the colons line up. A name
                    // longer than 40 characters is not cut and pushes its count to the right.
                    name = name.PadRight(40, ' ');
                    logLine("         " + name + ": " + item.NumberDocs.PadLeft(10, ' '));
                }
                // This value and the total read below are printed as they are, without padding.
                logLine("Total de documentos no convertidos : " + data.totalFailDocs);
                logLine("Total de documentos leídos: " + data.totalDocs);

                /*Detallado del proceso de migracion de los documentos con problemas o que no son documentos*/
                if (data.detailDocs != null)
                    detailDocMigration(data.detailDocs);

                /*Detallado del proceso de migracion de los otros documentos*/
                if (data.detailOthers != null)
                    detailOtherMigration(data.detailOthers);

                logLine("");
                logLine("ACUSES DE VALIDACIÓN QUE NO SE DEBEN CONVERTIR");
                logLine("Total: " + data.totalValidationRes);
                
                // This line is reached only on success. If an exception happens earlier, the catch
                // block returns without closing the writer, so the file handle can stay open.
                closeLog();                

                return _fileName;
            }
            catch (Exception e)
            {
                // Every failure is reduced to this log entry, and the caller gets an empty string
                // instead of a file name.
                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name + "- Error: " + e.Message + "Trace: Trace"));
                return "";
            }
        }

        /// <summary>
        /// Agrega los detalles de los documentos de texto que no se migraron correctamente en el proceso de migracion a la bitacora.
        /// </summary>
        /// <param name="details">lista de los detalles de los documentos de texto que no se migraron correctamente.</param>
        private void detailOtherMigration(List<DetailOther> details)
        {
            string title = String.Empty;
            logLine("");
            logLine("DETALLE OTROS DOCUMENTOS CON ERROR");
            logLine(separador);
            // Header row. Each label is padded to the same width as the data column under it.
            title = "Fecha de carga".PadRight(migFecha, ' ') +
                    "Nombre del Archivo".PadRight(migFileName, ' ') +
                    "Tipo Archivo".PadRight(migFileType, ' ') +
                    "GUID del documento".PadRight(migUUID, ' ') +
                    "Descripción Error";
            logLine(title);
            int total = 0;
            foreach (var item in details)
            {
                title = String.Empty;

                // Only the file name is cut to its width. The other fields longer than their width
                // shift the later columns to the right. A null field throws and stops the whole
                // log.
                title = item.fechaCarga.PadRight(migFecha, ' ') +
                        item.nombreArchivo.PadRight(migFileName, ' ').Substring(0, migFileName) +
                        item.tipoArchivo.PadRight(migFileType, ' ') +
                        item.guidDocumento.PadRight(migUUID, ' ') +
                        item.descripcionError;
                logLine(title);
                // The total counts rows written. It matches details.Count because every item
                // writes exactly one row.
                total++;
            }
            logLine("");
            logLine("Total con error: " + total.ToString());            
        }

        /// <summary>
        /// Agrega a la bitacora, el detallado si es que tiene, de los documentos de texto que no se migraron correctamente durante el proceso de migración.
        /// </summary>
        /// <param name="details">lista del detallado del error de los documentos de texto que presentaron problemas durante el proceso de migracion.</param>
        private void detailDocMigration(List<DetailDoc> details)
        {
            string title = string.Empty;
            logLine("");
            logLine("DETALLE DE XMLs CON ERROR");
            logLine(separador);
            title = "Tipo Proceso".PadRight(migProcType, ' ') +
                    "Tipo Documento".PadRight(migDocType, ' ') +
                    "Fecha Emisión".PadRight(migFecha, ' ') +
                    "UUID".PadRight(migUUID, ' ') +
                    "Serie".PadRight(migSerie, ' ') +
                    "Folio".PadRight(migFolio, ' ') +
                    "RFC Emisor".PadRight(migRFC, ' ') +
                    "RFC Receptor".PadRight(migRFC, ' ') +
                    "Descripción Error";
            logLine(title);
            int total = 0;
            foreach (DetailDoc item in details)
            {
                title = string.Empty;
                title = item.tipoProceso.PadRight(migProcType, ' ') +
                        item.tipoDocumento.PadRight(migDocType, ' ') +
                        item.fechaEmision.PadRight(migFecha, ' ') +
                        item.UUID.PadRight(migUUID, ' ') +
                        item.serie.PadRight(migSerie, ' ').Substring(0, migSerie) +
                        item.folio.PadRight(migFolio, ' ').Substring(0, migFolio) +
                        item.rfcEmisor.PadRight(migRFC, ' ') +
                        item.rfcReceptor.PadRight(migRFC, ' ') +
                        item.descripcionError;           
                logLine(title);
                total++;
            }
            logLine("");
            logLine("Total con error: " + total.ToString());
        }

        /// <summary>
        /// Agrega las lineas a la bitacora default de la herramienta del ADD.
        /// </summary>
        /// <param name="line">texto a escribir en la bitacora de la aplicacion.</param>
        private void logLine(string line)
        {
            // Write errors are swallowed one line at a time. A failing line is dropped, and the
            // rest of the log is still attempted.
            try
            {
                _logProcess.WriteLine(line);
            }
            catch
            {

            }
        }
    }
}

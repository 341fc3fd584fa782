using System;
using DSLCommon;
using StorageInterface;
using SaciEntities.Security;
using System.Reflection;
using SaciEntities.Sessions.Etc;
using StorageBaseEntities;
using TorvoTo.ConfigurationServices;
using System.IO;
using DigitalStorageRepository;

namespace MongoStorage
{
    public partial class Storage : DigitalStorageBase
    {
        /// <summary>
        /// Metodo encargado de desbloquea la escritura de un indice
        /// </summary>
        /// <param name="indexName">Nombre del indice</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void UnLocked(string indexName)
        {
            var pathRoot = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            var indexPath = System.IO.Path.Combine(pathRoot, indexName);
            dynamic indexHandler = null;
            indexHandler.UnLocked(indexPath);
        }

        /// <summary>
        /// Metodo encargado de bloquear la escritura de un indice
        /// </summary>
        /// <param name="indexName">Nombre del indice</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void Locked(string indexName)
        {
            var pathRoot = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            var indexPath = System.IO.Path.Combine(pathRoot, indexName);
            dynamic indexHandler = null;

            indexHandler.Locked(indexPath);
        }

        /// <summary>
        /// Metodo que valida la sesion de una solicitud de backup de un indice
        /// </summary>
        /// <param name="guidSession">Guid de la sesion</param>
        /// <param name="backUpPath">Ruta donde se va a almacenar el archivo bak</param>
        /// <param name="configFilePath">Archivo de configuracion del almacenador en uso</param>
        /// <returns>Guid del proceso</returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string BackupIndex(string guidSession, string backUpPath, bool addBakFile, string configFilePath)
        {

            // The process Guid is created before the session check and returned whether or not the
            // session loads, so callers get a Guid even for a rejected request.
            Guid processGuid = Guid.NewGuid();
            ObSession Session;
            try
            {
                Session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

            }
            catch (Exception ex)
            {
                // Session failures go to the handler; if it returns, the Guid is still returned.
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            return processGuid.ToString();
        }

        /// <summary>
        /// Metodo que valida la sesion de una solicitud de extraccion de un zip
        /// </summary>
        /// <param name="guidSession">Guid de la sesion</param>
        /// <param name="pathSource">Ruta que contiene el zip</param>
        /// <param name="restorePath">Ruta del directorio en donde se va a descomprimir el zip</param>
        /// <returns>Guid del proceso</returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string ExtractZip(string guidSession, string pathSource, string restorePath)
        {
            Guid processGuid = Guid.NewGuid();
            ObSession Session;
            try
            {
                Session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            return processGuid.ToString();
        }

        /// <summary>
        /// Metodo que valida la sesion de una solicitud de restore de un indice
        /// </summary>
        /// <param name="guidSession">Guid de la sesion</param>
        /// <param name="sourceIndexPath">Ruta en donde se encuentra alojado el backup del indice</param>
        /// <returns>Guid del proceso</returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string RestoreIndex(string guidSession, string sourceIndexPath)
        {
            Guid processGuid = Guid.NewGuid();
            ObSession Session;
            try
            {
                // Restore additionally requires the session to carry a non-empty GuidDSL; null and
                // empty both raise error 12206.
                Session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                if (String.IsNullOrEmpty(Session.ControlTagSaci.GuidDSL))
                {
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12206").SaciMessage + "El guidDsl de la sesión no puede estar vacío", "12206", new Exception("12206"));
                }
                
            }
            catch (Exception ex)
            {
                // Both the session failure and the empty GuidDSL error end up in the handler.
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            return processGuid.ToString();
        }


        /// <summary>
        /// Metodo encargado de devolver el estado del proceso de un backup o restore
        /// </summary>
        /// <param name="guidSession">Guid de la sesion</param>
        /// <param name="guidProcess">Guid del proceso</param>
        /// <param name="progress">Porcentaje del progreso</param>
        /// <returns>Estado del proceso</returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override ProcessStatus GetBackupRestoreStatus(string guidSession, string guidProcess, double progress)
        {
            // The process Guid names two files relative to the working directory: "<guid>.tmp"
            // marks a running process and "<guid>.log" holds its failure text.
            String fileName = guidProcess.ToString() + ".tmp";
            String fileExceptionName = guidProcess.ToString() + ".log";
            String ex = "";
            ObSession Session;
            ProcessStatus status = default(ProcessStatus);
            // progress is passed by value, so the values set here stay local and the caller never
            // sees them.
            progress = 0;
            try
            {
                // The session is loaded before any file is read, so a rejected session goes
                // straight to the handler and the result stays at its default value.
                Session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());

                Guid parsedProcess;
                if (!Guid.TryParse(guidProcess, out parsedProcess))
                {
                    throw new ArgumentException("guidProcess");
                }

                // A present .tmp file means InProcess at 50; a missing one is reported as Error at
                // 100, including for an unknown process Guid.
                if (System.IO.File.Exists(fileName))
                {
                    status = ProcessStatus.InProcess;
                    progress = 50;
                }
                else
                {
                    status = ProcessStatus.Error;
                    progress = 100;
                }
                
                // The log file is checked after the .tmp file, so a failure text overrides
                // whatever status was set above.
                if (System.IO.File.Exists(fileExceptionName))
                {
                    // Only the first line of the log is read, and the file is deleted before the
                    // error is raised, so a given failure is reported on one call only; later
                    // calls fall back to the .tmp check.
                    using (StreamReader reader = System.IO.File.OpenText(fileExceptionName))
                    {
                        ex = reader.ReadLine();
                        reader.Close();
                        File.Delete(fileExceptionName);
                    }
                    // An empty first line is treated as no failure and the status from the .tmp
                    // check is returned.
                    if (!String.IsNullOrEmpty(ex))
                    {
                        throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12206").SaciMessage + ex, "12206", new Exception("12206"));
                    }
                }
            }
            catch (Exception ex2)
            {
                // Errors are passed to the handler rather than rethrown here; if the handler
                // returns, the status set before the failure is returned.
                DSLErrorHandler.HandleError(ex2, MethodBase.GetCurrentMethod().Name);
            }

            return status;
        }


        /// <summary>
        /// Metodo encargado de obtener la metadata de un indice
        /// </summary>
        /// <param name="guid">Guid del indice</param>
        /// <returns>Entidad que contiene la metadata</returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override StorageBaseEntities.IndexMetadata GetMetadataIndex(string guid)
        {
  
            var pathRoot = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            dynamic indexHandler = null;

            return indexHandler.GetMetadataIndex(guid);
        }

        /// <summary>
        /// Metodo encargado de obtener la metadata de un indice
        /// </summary>
        /// <param name="guidSession">Guid de la sesion</param>
        /// <param name="guid">Guid del indice</param>
        /// <returns>Entidad que contiene la metadata</returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override StorageBaseEntities.IndexMetadata GetMetadataIndexSession(string guidSession, string guid)
        {
            // The session is loaded first so that an invalid session stops the request before any
            // metadata is read.
            SaciEntities.Sessions.Session session = SessionLoaded(guidSession, MethodBase.GetCurrentMethod());
            var pathRoot = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            dynamic indexHandler = null;
            return indexHandler.GetMetadataIndex(guid);
        }

        /// <summary>
        /// Metodo encargado de establecer la metadata de un indice
        /// </summary>
        /// <param name="indexMetadata">Entidad con el contenido de la metadata</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetMetadataIndex(StorageBaseEntities.IndexMetadata indexMetadata)
        {
            try
            {
                var pathRoot = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                dynamic indexHandler = null;
                dynamic loggerMessage = null;

                // The same status message is written before and after the write so the log shows
                // the index state on both sides of the change.
                SaciLog.Logger.Write(new SaciLog.LogEntry(loggerMessage.GetIsmBackFileStatusMessage(pathRoot, indexMetadata.guid, "SetMetadataIndex"), "General", 1, 1, SaciLog.TraceEventType.Information, "DigitalStorage", null));
                indexHandler.SetMetadataIndex(indexMetadata);
                // This confirmation is only written when SetMetadataIndex returns without
                // throwing.
                SaciLog.Logger.Write(new SaciLog.LogEntry("Se incluyó metadata para el index " + indexMetadata.guid, "Exception", 1, 1, SaciLog.TraceEventType.Information, "DigitalStorage", null));
                SaciLog.Logger.Write(new SaciLog.LogEntry(loggerMessage.GetIsmBackFileStatusMessage(pathRoot, indexMetadata.guid, "SetMetadataIndex"), "General", 1, 1, SaciLog.TraceEventType.Information, "DigitalStorage", null));
            }
            catch (Exception ex)
            {
                // The error is logged here and then raised again, so callers still see the
                // failure; rethrowing with "throw ex" resets the stack trace to this method.
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw ex;
            }
        }
    }
}

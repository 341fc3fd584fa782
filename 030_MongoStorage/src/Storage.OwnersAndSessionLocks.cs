/*
 * Provides session-scoped operations on the storage index: setting index metadata, collecting the
 * distinct responsible users seen in a recent period, and locking or unlocking the index. The lock
 * and unlock methods resolve the same path, the configured indexLocationPath joined with the
 * session's GuidDSL, so a lock and its unlock target the same entry. Each method catches
 * exceptions and passes them to DSLErrorHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

using System.Data;


using SaciEntities;
using SaciBus;

using SaciEntities.Sessions.Etc;
using SaciLog;

using Newtonsoft.Json;

using SaciEntities.Security;

using UtilsExtensions;

using StorageInterface;
using StorageBaseEntities;
using TorvoTo.ConfigurationServices;
using DSLCommon;

namespace MongoStorage
{
	public partial class Storage : DigitalStorageBase
	{
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetMetadataIndexSession(string guidSession, IndexMetadata indexMetadata)
        {
            try
            {
                ObSession saciSession = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                var locationIndex = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                // The file status is logged before and after SetMetadataIndex so the two entries
                // show how the call changed it.
                Logger.Write(new LogEntry(GetIsmBackFileStatusMessage(locationIndex, indexMetadata.guid, "SetMetadataIndexSession"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
                SetMetadataIndex(indexMetadata);
                Logger.Write(new LogEntry(GetIsmBackFileStatusMessage(locationIndex, indexMetadata.guid, "SetMetadataIndexSession"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Ocurrió un error al asignar metadata del índice");
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<string> GetUsuariosResponsables(string guidSession, int limite)
        {
            List<string> responsables = new List<string>();
            List<string> usuariosresponsables = new List<string>();
            List<string> tempPage = new List<string>();
            int skip = 0;
            int take = 99;
            // The look-back window in days comes from configuration and falls back to 90 when the
            // value is missing or not an integer.
            string daysBack = (string)_config.GetValue("DigitalStorage", "AppSettings", "DiasBusquedaResponsable");
            int daysBackInt = 90;

            // TryParse sets daysBackInt to 0 on failure, so the default has to be assigned again
            // here.
            if (!int.TryParse(daysBack, out daysBackInt))
            {
                daysBackInt = 90;
            }

            try
            {
                string dateSearch = "\"timeStamp:[{0} TO {1}]\" ";
                //Busqueda en fechas pasadas (timestamp)
                string searchTerms = string.Format(dateSearch, DateTime.Today.AddDays(0 - daysBackInt).Ticks, DateTime.Now.Ticks) + "\"usuarioresponsable:[0 TO z{]*\"";

                // Results are fetched page by page until a page comes back empty; the first call
                // uses skip 0 and take 99, the second skip 100 and take 199.
                do
                {
                    //La busqueda de terminos se va acumulando en una lista que despues será regresada
                    tempPage = GetDocFieldsInPeriod(guidSession, "usuarioresponsable", searchTerms, skip, take);
                    skip += 100;
                    take += 100;
                    usuariosresponsables.AddRange(tempPage);
                } while (tempPage.Count() > 0);

                // The same user can appear in many documents, so duplicates are removed before
                // sorting.
                responsables = usuariosresponsables.Distinct().ToList();
                responsables.Sort();

                // Truncation happens only when limite is positive and smaller than the number of
                // distinct users; zero or a negative value returns every user. For example, with
                // 10 users and limite 3, the first three in sorted order are returned.
                if (limite > 0 && limite <= (responsables.Count() - 1))
                    responsables = responsables.GetRange(0, limite);

            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }

            // If an exception is caught before the distinct step, the list returned here is the
            // initial empty one.
            return responsables;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void UnLockedBySession(string guidSession)
        {
            
            try
            {
                ObSession saciSession = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                var locationIndex = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                // The index entry is identified by the session's GuidDSL under the configured
                // index folder.
                var locationToFile = Path.Combine(locationIndex, saciSession.ControlTagSaci.GuidDSL);

                UnLocked(locationToFile);
            }
            catch(Exception ex)
            {
                Console.WriteLine("Ocurrió un error al desbloquear el índice");
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void LockedBySession(string guidSession)
        {
            try
            {
                ObSession saciSession = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                var locationIndex = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                // The path is built the same way as in UnLockedBySession.
                var locationToFile = Path.Combine(locationIndex, saciSession.ControlTagSaci.GuidDSL);

                Locked(locationToFile);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Ocurrió un error al bloquear el índice");
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}

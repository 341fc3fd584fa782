using SyncCommon.Util;

namespace SchedulerWorker.Factory
{
    /// <summary>
    /// Clase que se encarga de generar los recursos que Scheduler ocupará para ejecutar sus procesos
    /// </summary>
    public class SchedulerFactory
    {
        /// <summary>
        /// Regresa un SchedulerProcess de acuerdo al DownloadType dado
        /// </summary>
        /// <param name="type">Tipo de descarga a la que se le generará el Scheduler</param>
        /// <returns>Interfaz de Scheduler</returns>
        public static ISchedulerProcess getInstance(DownloadType type)
        {
            // Any non-default DownloadType yields the same platform scheduler, while the default
            // value yields null, so callers must check for null before use.
            if (type != default(DownloadType))
            {
                return new PlatformScheduler();
            }
            return null;
        }

        /// <summary>
        /// Mirrors getInstance: a non-default DownloadType gives the platform utilities and the
        /// default value gives null.
        /// </summary>
        public static ISchedulerProcessUtils getInstanceUtils(DownloadType type)
        {
            if (type != default(DownloadType))
            {
                return new PlatformSchedulerUtils();
            }
            return null;
        }
    }
}

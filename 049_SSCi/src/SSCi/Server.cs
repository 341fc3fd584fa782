using ConfigManager;
using OrchestratorWorker;
using SchedulerWorker;
using SSCi.Extras.Com.Communication;
using SynchronizerLog;
using System;

namespace SSCi
{
    class Server
    {
        /// <summary>
        /// Publishes the web services first, then prepares the database; downloads and the
        /// scheduler start only when configDb returns true. Any exception is logged and rethrown
        /// to the caller.
        /// </summary>
        public static void StartUp() {
            try
            {
                ConfigManager.ConfigManager cm = new ConfigManager.ConfigManager();
                WebServices webServices = new WebServices(cm.GetSSCiIP());
                // Each configured service is opened independently; one failing service does not
                // stop the others or the database steps below.
                webServices.Start(cm.UsesSSL());

                Orchestrator orchestrator = new Orchestrator();
                if (orchestrator.configDb())
                {
                    orchestrator.startProcessDownloads();
                    Scheduler scheduler = new Scheduler();
                    scheduler.startSchedulerWorker();
                }
            }catch(Exception ex)
            {
                Logger.LogFatal("Server", "StartUp - Error en la publicación de los servicios", ex);
                throw;
            }
            
        }
    }
}

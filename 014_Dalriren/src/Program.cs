using System.ServiceProcess;
using System.Timers;
using Dalriren.Com.Util;
using Dalriren.Com.Log;

namespace Dalriren
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        static void Main()
        {
            // Istance of LOGS
            new ConfigurationLog();

            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new SaciService() };
            // Blocks until the service stops; this process must be started by the Service Control
            // Manager.
            ServiceBase.Run(ServicesToRun);    
        }
    }
}

using System.ServiceProcess;

namespace SSCi
{
    class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // Runs before the service is registered with the service control manager, so any
            // failure or delay here happens before ServiceBase.Run is reached.
            StubDotNet.StubStart();
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new SSCiService() };

            ServiceBase.Run(ServicesToRun);
        }
    }
}

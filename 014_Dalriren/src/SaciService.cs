/*
 * Windows service whose OnStart runs Worker.DoWork on a new thread and returns at once, since that
 * startup retries with long sleeps. OnStop does nothing.
 */
using System.ServiceProcess;
using System.Threading;

using Dalriren.Com.Util;

namespace Dalriren
{
    public partial class SaciService : ServiceBase
    {
        public SaciService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            Thread worker = new Thread(new Worker().DoWork);
            worker.Start();
        }
 
        protected override void OnStop()
        {
        }
    }
}

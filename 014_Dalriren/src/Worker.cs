using System;
using System.Threading;

using Dalriren.Com.Util;

namespace Dalriren
{
    /// <summary>
    /// Runs server startup and retries it while it throws.
    /// </summary>
    public class Worker
    {
        private volatile bool _shouldStop;

        public void DoWork()
        {
            int count = 0;
            // count is reset to 0 only after a start-up that succeeds, so a failed one is tried
            // again, up to 10 more times.
            do{
                try{
                    Server.StartUp();
                    count = 0;
                }catch (Exception ){
                    count++;
                    // Waits 30000 ms, which is 30 seconds, between attempts.
                    Thread.Sleep(30000);
                }
            } while (count > 0 && count <= 10);
        }
        public void RequestStop()
        {
            _shouldStop = true;
        }
    }
}

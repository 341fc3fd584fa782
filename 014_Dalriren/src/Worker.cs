using System;
using System.Threading;

using Dalriren.Com.Util;

namespace Dalriren
{
    /// <summary>
    /// Runs server startup and is meant to retry it after failures.
    /// </summary>
    public class Worker
    {
        private volatile bool _shouldStop;

        public void DoWork()
        {
            int count = 0;
            // count is reset to 0 after every pass, so the loop condition is false and the body
            // runs only once.
            do{
                try{
                    Server.StartUp();
                }catch (Exception ){
                    count++;
                    // Waits 30000 ms, which is 30 seconds, between attempts.
                    Thread.Sleep(30000);
                }
                count = 0;
            } while (count > 0 && count <= 10);
        }
        public void RequestStop()
        {
            _shouldStop = true;
        }
    }
}

/*
 * Runs the scheduler loop on a background task. Each pass deletes old rows, processes the
 * automated-download companies and then the scheduled requests, and sleeps before the next pass.
 * The constructor reads the two wait times, gets the scheduler and the row helper from the
 * factory, and reactivates every row before any loop starts. The loop only runs once
 * startSchedulerWorker is called.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using SynchronizerLog;
using SchedulerWorker.Factory;
using SyncCommon.Util;

namespace SchedulerWorker
{
    public class Scheduler
    {
        private ISchedulerProcess scheduler;
        private ISchedulerProcessUtils spu;

        internal int WAIT_BETWEEN_LOOPS;
        internal int EXTRA_WAIT_WHEN_IDLE;

        //Default values
        private const int DEFAULT_WAIT_BETWEEN_LOOPS = 2000;
        private const int DEFAULT_EXTRA_WHEN_IDLE = 3000;

        public Scheduler()
        {
            getConfigInfo();
            scheduler = SchedulerFactory.getInstance(DownloadType.Scheduler);
            spu = SchedulerFactory.getInstanceUtils(DownloadType.Scheduler);

            spu.activateAllRows();
        }

        internal void getConfigInfo()
        {
            try
            {
                WAIT_BETWEEN_LOOPS = 0;
                EXTRA_WAIT_WHEN_IDLE = 0;

                int.TryParse(ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "waitBetweenLoops"), out WAIT_BETWEEN_LOOPS);
                int.TryParse(ConfigFileUtil.Instance.getAppSettingValue("SchedulerWorker", "extraWaitWhenIdle"), out EXTRA_WAIT_WHEN_IDLE);

                // Both values fall back together: if either is missing, non-numeric or 0, both get
                // the defaults. For example, waitBetweenLoops=5000 with extraWaitWhenIdle absent
                // gives 2000 and 3000.
                if (WAIT_BETWEEN_LOOPS == 0 || EXTRA_WAIT_WHEN_IDLE == 0)
                {
                    Logger.LogWarn(GetType().Name, "Error al leer el archivo de Configuración de SchedulerWorker");
                    WAIT_BETWEEN_LOOPS = DEFAULT_WAIT_BETWEEN_LOOPS;
                    EXTRA_WAIT_WHEN_IDLE = DEFAULT_EXTRA_WHEN_IDLE;
                }
            }
            catch (Exception ex)
            {
                Logger.LogWarn(GetType().Name, "Error al leer el archivo de Configuración de SchedulerWorker", ex);
                WAIT_BETWEEN_LOOPS = DEFAULT_WAIT_BETWEEN_LOOPS;
                EXTRA_WAIT_WHEN_IDLE = DEFAULT_EXTRA_WHEN_IDLE;
            }
        }

        public void startSchedulerWorker(){
            // The loop never ends, so it runs on a separate task and this call returns at once.
            Task.Factory.StartNew(() => schedulerWorker());
        }

        internal void schedulerWorker()
        {
            while (true)
            {
                try
                {
                    spu.deleteOldRows();

                    scheduler.processAutomatedDownloadCompanies();

                    //process 1er Nivel
                    //If returns 0, it is idle, so wait extra time
                    if(scheduler.processScheduledRequests() == 0)
                    {
                        // An idle pass waits the extra time plus the base wait, for example 3000 +
                        // 2000 = 5 s with the defaults, against 2 s for a busy pass.
                        Thread.Sleep(EXTRA_WAIT_WHEN_IDLE);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and the loop continues; the base wait below still
                    // runs, so a pass that keeps failing does not spin without pause.
                    Logger.LogWarn(GetType().Name, "Error en el ciclo de SchedulerWorker", ex);
                }

                Thread.Sleep(WAIT_BETWEEN_LOOPS);
            }
        }
    }
}

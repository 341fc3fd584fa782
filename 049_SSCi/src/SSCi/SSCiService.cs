using System;
using System.Threading;
using System.ServiceProcess;
using ConfigManager;
using OrchestratorWorker;
using SynchronizerLog;

namespace SSCi
{
	/// <summary>
	/// Windows service host; OnStart returns at once and leaves all startup work to a separate
	/// thread.
	/// </summary>
	internal class SSCiService : ServiceBase
	{
		private System.ComponentModel.IContainer components;

		public SSCiService()
		{
			InitializeComponent();
		}

		protected override void OnStart(string[] args)
		{
            // Startup runs off the service thread so OnStart returns quickly; the thread is not a
            // background thread, so it keeps the process alive until it ends.
            Thread thread = new Thread(new Worker().DoWork);
            thread.Start();
		}

		/// <summary>
		/// Nothing is stopped here; the hosts opened by the worker are not closed on stop.
		/// </summary>
		protected override void OnStop()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ServiceName = "SynchronizerService";
		}
	}

    public class Worker
    {
        // This method that will be called when the thread is started
        public void DoWork()
        {
            // Retry counter for StartUp, meant to allow up to five attempts with a three-second
            // pause after each failure.
            int contador = 1;
            do
            {
                try
                {
                    Server.StartUp();
                    contador = 0; // Representa el final del ciclo
                }
                catch (Exception)
                {
                    contador++;
                    Thread.Sleep(3000);
                }
            }
            while (!0.Equals(contador) && (Convert.ToInt32(5)) >= contador);
        }
    }
}

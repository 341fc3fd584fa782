using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using SaciBus.Implement.Msmq;
using SaciLog;

namespace SaciBus.Implement
{
    /// <summary>
    /// The message bus of the server: one worker thread takes the queued messages and runs the worker
    /// method that the operation's SaciQueue attribute names.
    /// </summary>
    public static class BusServices
    {
        private static Thread worker;

        /// <param name="isMQServices">Set to true once the bus runs, so the server registers the queued operations.</param>
        public static void Start(ref bool isMQServices)
        {
            lock (typeof(BusServices))
            {
                if (worker == null)
                {
                    worker = new Thread(Work) { IsBackground = true, Name = "SaciBus" };
                    worker.Start();
                }
            }
            isMQServices = true;
        }

        private static void Work()
        {
            foreach (Queue.Message message in Queue.Pending.GetConsumingEnumerable())
            {
                try
                {
                    SaciQueueAttribute queue;
                    if (!SaciQueueAttribute.Registered.TryGetValue(message.Queue, out queue))
                    {
                        throw new InvalidOperationException("No worker is registered for the queue " + message.Queue);
                    }
                    Type type = FindType(queue);
                    object value = type.GetMethod(queue.WorkerMethodName).Invoke(Activator.CreateInstance(type), new object[] { message.Parameters });
                    Queue.Results[message.Id.ToString()].body = Convert.ToString(value);
                }
                catch (Exception e)
                {
                    Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                    Logger.Write(new LogEntry(cause.Message, "Exception", 1, 1, SaciLog.TraceEventType.Error, "SaciBus", null));
                }
            }
        }

        /// <summary>
        /// The type from the assemblies already loaded, else from the assembly file beside the program.
        /// </summary>
        private static Type FindType(SaciQueueAttribute queue)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(queue.TypeName, false)).FirstOrDefault(t => t != null);
            return type ?? Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, queue.AssemblyFile)).GetType(queue.TypeName, true);
        }
    }
}

using System;
using System.Collections.Concurrent;

namespace SaciBus
{
    /// <summary>
    /// Pairs a queued service operation with the worker method that does its job: messages sent to the
    /// queue named after the operation are handed to the worker method of the type in the assembly.
    /// Reading the attribute (the server does it for every contract it hosts) registers the pair.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class SaciQueueAttribute : Attribute
    {
        internal static readonly ConcurrentDictionary<string, SaciQueueAttribute> Registered = new ConcurrentDictionary<string, SaciQueueAttribute>();

        public string AssemblyFile { get; private set; }
        public string TypeName { get; private set; }
        public string MethodName { get; private set; }
        public string WorkerMethodName { get; private set; }

        public SaciQueueAttribute(string assemblyFile, string typeName, string methodName, string workerMethodName)
        {
            AssemblyFile = assemblyFile;
            TypeName = typeName;
            MethodName = methodName;
            WorkerMethodName = workerMethodName;
            Registered[methodName] = this;
        }
    }
}

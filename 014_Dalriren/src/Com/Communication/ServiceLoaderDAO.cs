/*
 * Reads the service list from ServiceLoader.xml in the entry assembly's folder with the
 * XmlSerializer. A missing or unreadable file is logged and gives null instead of an exception.
 */
using SaciLog;
using SaciEntities.Saci;
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;

namespace Dalriren.Com.Communication
{
    class ServiceLoaderDAO
    {
        private static string SERVICE_LOADER_FILE_NAME = "ServiceLoader.xml";

        public static string SerializeToString()
        {
             // Returns null whatever the input or state.
             return null;
        }

        public static ServiceLoader GetServiceLoaderConfig()
        {
            ServiceLoader serviceLoader = null;
            FileStream fs = null;
            try
            {
                // The path comes from the entry assembly's location, not from the current
                // directory.
                string file = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), SERVICE_LOADER_FILE_NAME);
                XmlSerializer serializer = new XmlSerializer(typeof(ServiceLoader));
                fs = new FileStream(file, FileMode.Open);
                serviceLoader = (ServiceLoader)serializer.Deserialize(fs); ;
                fs.Close();
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry(e.Message, "Exception", 1, 1, SaciLog.TraceEventType.Error, "SaciServer", null));
            }
            return serviceLoader;
        }
    }
}

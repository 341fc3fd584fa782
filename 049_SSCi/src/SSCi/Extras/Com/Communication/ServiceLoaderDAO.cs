/*
 * Loads the list of services to publish from ServiceLoader.xml in the entry assembly's directory,
 * deserialized with XmlSerializer.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using SynchronizerLog;
using SaciEntities.Saci;

namespace SSCi.Extras.Com.Communication
{
    class ServiceLoaderDAO
    {
        private static string  SERVICE_LOADER_FILE_NAME = "ServiceLoader.xml";

		public static ServiceLoader GetServiceLoaderConfig()
		{
            ServiceLoader service = null;
            try
            {
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), SERVICE_LOADER_FILE_NAME);
                XmlSerializer xs = new XmlSerializer(typeof(ServiceLoader));
                // A missing file throws FileNotFoundException, which the catch below handles.
                var xmlFile = new FileStream(path, FileMode.Open);

                service = (ServiceLoader)xs.Deserialize(xmlFile);
                xmlFile.Close();
            }catch (Exception ex)
            {
                // Any failure, whether opening, reading or deserializing, is logged as fatal, and
                // null is returned instead of an exception.
                Logger.LogFatal("ServiceLoaderDAO.GetServiceLoaderConfig", "Error en la lectura de " + SERVICE_LOADER_FILE_NAME, ex);
            }
            return service;
        }
	}
}

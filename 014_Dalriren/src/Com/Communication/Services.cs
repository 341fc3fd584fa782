/*
 * Finds the class to host and its contract interface in the assembly file named by a Service
 * entry, matching both by simple type name. The file is read into memory and loaded from those
 * bytes. A contract not declared there is taken from the class's interfaces, and either out value
 * stays null when nothing matches.
 */
using System;
using System.Security.Policy;
using System.Reflection;
using System.IO;

using SaciEntities.Saci;

namespace Dalriren.Com.Communication
{
    public class Services
    {

        public void GetServiceEndPoint(out Type singlentonInstance, out Type implementedContract, Service service)
        {
            Type[] tTypes = Assembly.Load(File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location),service.Path))).GetTypes();
            implementedContract = null;
            singlentonInstance = null;
            foreach (Type tType in tTypes)
            {
                // If several types share a name, the last one in GetTypes order wins.
                if (tType.IsInterface && service.ImplementedContract == tType.Name)
                {
                    implementedContract = tType;
                }
                if (tType.IsClass && service.SinglentonInstance == tType.Name)
                {
                    singlentonInstance = tType;
                }
            }
            // A contract kept in its own assembly (IStorageRestService.IWebApiConfig) is found among the interfaces
            // of the service class.
            if (implementedContract == null && singlentonInstance != null)
            {
                implementedContract = singlentonInstance.GetInterface(service.ImplementedContract);
            }
        }

    }
}

/*
 * Finds, in the assembly file named by a Service entry, the contract interface and the
 * implementing class that the entry names.
 */
using System;
using System.IO;
using System.Reflection;
using SaciEntities.Saci;

namespace SSCi.Extras.Com.Communication
{
    public class Services
    {

        public void GetServiceEndPoint(out Type singlentonInstance, out Type implementedContract, Service service)
        {
            // service.Path is taken relative to the entry assembly's directory. An absolute Path
            // is used as is, because Path.Combine then returns it alone.
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), service.Path);
            Assembly load = Assembly.Load(File.ReadAllBytes(path));
            Type[] readOnlyCollection = load.GetTypes();

            implementedContract = null;
            singlentonInstance = null;

            foreach (var item in readOnlyCollection)
            {
                if (item.IsInterface)
                {
                    // Matching uses the simple type name, so namespaces are ignored, and among
                    // duplicates the last type enumerated wins. When nothing matches, the out
                    // value stays null.
                    if (service.ImplementedContract == item.Name)
                    {
                        implementedContract = item;
                    }
                }
                if (item.IsClass)
                {
                    if (service.SinglentonInstance == item.Name)
                    {
                        singlentonInstance = item;
                    }
                }
            }
        }
    }
}

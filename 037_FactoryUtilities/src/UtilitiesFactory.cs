/*
 * Keeps one process-wide Unity container behind a lazily created singleton, so types registered by
 * name through RegisterStorage can later be resolved by type and that same name through
 * CreateStorage or CreateFactory.
 */
using IUtilitiesRestServices;
using AlneRen;
using Unity;
using System;

namespace FactoryUtilities
{
    public class UtilitiesFactory
    {
        /// <summary>
        /// Volatile so the unlocked first check in Instance reads the latest published reference.
        /// </summary>
        private static volatile UtilitiesFactory instance;
        private static object syncRoot = new Object();
        private IUnityContainer _ioc;

        private UtilitiesFactory()
        {
            _ioc = new UnityContainer();
            // Registered under the name "AlneRen", so resolving IWebApiConfig must pass that
            // exact name.
            _ioc.RegisterType<IWebApiConfig, Utilities>("AlneRen");
        }

        public static UtilitiesFactory Instance
        {
            get 
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock because another thread may have created the
                        // instance while this one waited.
                        if (instance == null) instance = new UtilitiesFactory();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The name must match the name used at registration; CreateStorage does the same lookup
        /// with a runtime Type instead of a type parameter.
        /// </summary>
        public TStorage CreateFactory<TStorage>(string storageName)
        {
            return _ioc.Resolve<TStorage>(storageName);
        }

        public void RegisterStorage(Type typeStorage, string nameStorage)
        {
            try
            {
                _ioc.RegisterType(typeStorage, nameStorage);
            }
            catch (Exception ex)
            {
                throw ex;    
            }            
        }

        public Object CreateStorage(Type type, string storageName)
        {
            return _ioc.Resolve(type, storageName);
        }
    }
}

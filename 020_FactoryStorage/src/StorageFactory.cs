/*
 * Keeps one process-wide Unity container that maps an interface type plus a name to a concrete
 * storage class, and builds instances from it. The constructor registers three named mappings up
 * front. Callers reach the single object through Instance, may add mappings with RegisterStorage,
 * and resolve by generic type or by Type.
 */
using System;
using Unity;
using SegregationInterface;
using AllaZa;
using IStorageRestService;


namespace FactoryStorage
{
    public sealed class StorageFactory
    {
        /// <summary>
        /// Volatile so that the unlocked null check never observes a partly constructed instance.
        /// </summary>
        private static volatile StorageFactory instance;
        private static object syncRoot = new Object();
        private IUnityContainer _ioc;


        private StorageFactory()
        {
            _ioc = new UnityContainer();
            _ioc.RegisterType<IDigitalStorageBase, MongoStorage.Storage>("MongoDB");
            _ioc.RegisterType<IDigitalStorageBase, SQLStorage.Storage>("SQL");
            _ioc.RegisterType<IWebApiConfig, AllaZa.Storage>("IWCSQL");
        }

        public static StorageFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock because another thread may have created the
                        // instance while this one waited.
                        if (instance == null)
                            instance = new StorageFactory();
                    }
                }

                return instance;
            }
        }

        public TStorage CreateFactory<TStorage>(String storageName)
        {
            // For example, CreateFactory<IDigitalStorageBase>("SQL") returns a SQLStorage.Storage
            // through the mapping registered in the constructor.
            return _ioc.Resolve<TStorage>(storageName);
        }

        public void RegisterStorage(Type typeStorage, String nameStorage)
        {
            try {
                _ioc.RegisterType(typeStorage, nameStorage);
            }
            catch(Exception e)
            {
                throw e;
            }
        }

        public object CreateStorage(Type type, String storageName)
        {
            return _ioc.Resolve(type, storageName);
        }

    }
}

/*
 * Keeps one lazily created Unity container; the constructor maps Delivery to IWebApiConfig under a
 * name, RegisterStorage adds named mappings, and CreateFactory or CreateStorage resolve by type
 * plus name.
 */
using IDeliveryRestService;
using EVVIMEXDelivery;
using Unity;
using System;

namespace FactoryDelivery
{
    public sealed class DeliveryFactory
    {
        /// <summary>
        /// Marked volatile so the unlocked null check sees a fully built instance.
        /// </summary>
        static volatile DeliveryFactory instance = null;
        static object syncRoot = new Object();
        private IUnityContainer _ioc;

        DeliveryFactory()
        {
            _ioc = new UnityContainer();
            // Consumers resolve IWebApiConfig with the exact name "EVVIMEXDelivery"; renaming it
            // breaks them.
            _ioc.RegisterType<IWebApiConfig,Delivery>("EVVIMEXDelivery");
        }
        public static DeliveryFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second null test stops two threads that both passed the first from
                        // each building a factory.
                        if (instance == null)
                            instance = new DeliveryFactory();
                    }
                }

                return instance;
            }
        }

        public TStorage CreateFactory<TStorage>(String storageName)
        {

            // The name must match one registered for TStorage.
            return _ioc.Resolve<TStorage>(storageName);
        }

        public void RegisterStorage(Type typeStorage, String nameStorage)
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
        public object CreateStorage(Type type, String storageName)
        {

            // Same lookup as CreateFactory, but the caller must cast the object.
            return _ioc.Resolve(type, storageName);
        }
    }
}

using MergeContentManager.SQLStorage;

namespace MergeContentManager.Factory
{
    /// <summary>
    /// Interfaz de las clase factoria que se debera implementar en cada ContentManager
    /// </summary>
    public interface IMergeContentFactory
    {
        /// <summary>
        /// Metodo que traslada los documentos de Storage origen a destino
        /// </summary>
        bool moveContentDoc(string guidDestination, string guidOrigen, string guidProcess);
    }

    /// <summary>
    /// Factoria para los gestores de carga de los documentos
    /// </summary>
    public class MergeContentFactory
    {
        /// <summary>
        /// Metodo para la creacion del objeto necesario para cada tipo de Storag
        /// </summary>
        public virtual IMergeContentFactory createMergeContent(StorageType storage)
        {
            // Stays null for MongoDB and any unlisted value, so the caller of moveContentDoc then
            // hits a null reference.
            IMergeContentFactory giro = null;
            switch (storage)
            {
                //Gestor del contenido documental para SQL Server
                case StorageType.SQL:
                    // A new backend object per call; its shared state lives in static fields.
                    giro = new SQLStorage.SQLStorage();
                    break;

                //Gestor del contenido documental para Mongo
                case StorageType.MONGODB:
                    // No backend is created here, so MongoDB requests return null.
                    break;
            }

            return giro;
        }
    }
}

using MergeContentManager.Factory;
using MergeContentManager.SQLStorage;

namespace MergeContentManager
{
    //Enumeral para el tipo de llamadas
    public enum StorageType
    {
        /// <summary>
        /// Values are fixed; callers may pass them as integers, so renumbering changes which
        /// backend a stored or sent value selects.
        /// </summary>
        SQL = 0,
        MONGODB = 1,
        /// <summary>
        /// El nombre con que el servicio de almacenamiento (038, "IWCSQL") pide el gestor de SQL Server.
        /// </summary>
        WC = SQL
    }

    public interface IMergeContent
    {
         /// <summary>
         /// Returns whatever the chosen backend returns; for the SQL backend that is false when a
         /// document could not be deleted or written in the destination.
         /// </summary>
         bool moveContentDoc(string guidDestination, string guidOrigen, string guidProcess, StorageType storage);
    }

    /// <summary>
    /// Llador para las cargas de los documentos
    /// </summary>
    public class MergeContent : IMergeContent
    {
        //Factoria global
        private static MergeContentFactory factory = null;

        /// <summary>
        /// Constructor estatico
        /// </summary>
        static MergeContent()
        {
            //Asignacion de la factoria
            factory = new MergeContentFactory();
        }

        /// <summary>
        /// Metodo que mueve un documento de table origen a table de destino en la Storage donde se encuentre
        /// </summary>
        public bool moveContentDoc(string guidDestination, string guidOrigen, string guidProcess, StorageType storage)
        {
            //Creamos objeto propio del tipo de Storage
            IMergeContentFactory MergeFactory = factory.createMergeContent(storage);

            //Devolucion del metodo implementado
            return MergeFactory.moveContentDoc(guidDestination, guidOrigen, guidProcess);
        }

    }
}

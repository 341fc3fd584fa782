using ContentManager.Entities;
using System.Collections.Concurrent;

namespace ContentManager.Common
{
    public class SizeDBDictionary
    {
        private static volatile ConcurrentDictionary<string, SizeDBEntity> listSizeDB = new ConcurrentDictionary<string, SizeDBEntity>();

        /// <summary>
        /// Funcion para actualizar los tamaños de la Base de datos.
        /// </summary>
        /// <param name="guidCompany">Identificador de la Compañia.</param>
        /// <param name="sizeDB">Tamaños de la Base de datos.</param>
        public static void setSizeDB(string guidCompany, SizeDBEntity sizeDB)
        {
            // Replaces any stored entry with sizeDB as given. Keys are compared as passed, without
            // the lower-casing TaskDictionary applies.
            listSizeDB.AddOrUpdate(guidCompany, sizeDB, (k, v) => v = sizeDB);
        }

        /// <summary>
        /// Funcion para obtener el tamaño de la BD de acuerdo a la compañia.
        /// </summary>
        /// <param name="guidCompany">Identificador de la Compañia.</param>
        /// <returns></returns>
        public static SizeDBEntity getSizeDB(string guidCompany)
        {
            SizeDBEntity value = new SizeDBEntity();
            value.sizeDocContent = 0;
            value.sizeOtherContent = 0;
            value.maxSizeDB = 0;
            
            // An unknown company gets an all-zero entry stored, and it stays until removeSizeDB.
            return listSizeDB.GetOrAdd(guidCompany, value);
        }

        public static bool removeSizeDB(string guidCompany)
        {
            SizeDBEntity result = null;
            // False when the company had no entry.
            return listSizeDB.TryRemove(guidCompany, out result);
        }
    }
}

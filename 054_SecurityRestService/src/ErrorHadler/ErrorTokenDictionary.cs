using SecurityRestService.Entities;
using System.Collections.Concurrent;
using DSLCommon;

namespace SecurityRestService.ErrorHadler
{
    /// <summary>
    /// Manejo de creación / obtención / eliminación / actualización de lista global de mensajes de error para el token de seguridad que se genera
    /// </summary>
    public class ErrorTokenDictionary
    {
        /// <summary>
        /// Lista concurrente global en memoria de mensajes de error su token actual
        /// </summary>
        private static volatile ConcurrentDictionary<string, ErrorTokenEntity> listError = new ConcurrentDictionary<string, ErrorTokenEntity>();


        /// <summary>
        /// Método para crear/ actualizar el error inicial por un mensaje en la lista global en memoria
        /// </summary>
        /// <param name="token">    Token de seguridad generado por el usuario  </param>
        /// <param name="error">    Error interno que se genera por el servicio  </param>
        /// <param name="errorDescription">     Descripción que se provee para el error    </param>
        public static void setErrorToken(string token, ErrorTokenStatus error, string errorDescription)
        {
            ErrorTokenEntity item = new ErrorTokenEntity()
            {
                error = Util.getDescription(error),
                errorDescription = errorDescription
            };

            // A null token makes the dictionary call throw ArgumentNullException.
            setErrorToken(token, item);
        }


        /// <summary>
        /// Método que obtiene la información del error generado en la verificación en la lista global en Memoria
        /// </summary>
        /// <param name="token">    Token de seguridad generado por el usuario  </param>
        /// <returns>     ErrorTokenEntity: Información del error generado en la verificación del token  </returns>
        public static ErrorTokenEntity getErrorToken(string token)
        {
            ErrorTokenEntity v = null;
            // For an unknown token, GetOrAdd stores null and returns it. The token then stays as a
            // key until removeErrorToken is called.
            return listError.GetOrAdd(token , v);
        }



        /// <summary>
        /// Función para eliminar el mensaje de error de la lista en memoria de errores
        /// </summary>
        /// <param name="token">    Token de seguridad generado por el usuario  </param>
        /// <returns>   true: Elemento eliminado, false: No se puede eliminar el elemento de la lista global en memoria   </returns>
        public static bool removeErrorToken(string token)
        {
            ErrorTokenEntity v = null;

            // Returns false when the token has no entry. The removed value is not used.
            return listError.TryRemove(token , out v);
        }



        /// <summary>
        /// Método para crear / actualizar un elemento de error de la lista en memoria de error
        /// </summary>
        /// <param name="token">    Token de seguridad generado por el usuario  </param>
        /// <param name="item">     Información de error que se provee para la verificación del token    </param>
        private static void setErrorToken(string token, ErrorTokenEntity item)
        {
            // The update delegate returns the new item, so the latest error replaces any earlier
            // one for the same token. The dictionary is static, so entries are shared by all
            // callers and threads.
            listError.AddOrUpdate(token , item , (k , v) => v = item );
        }

    }
}

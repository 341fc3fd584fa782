/* III.-Aliasnames de constantes del DigitalStorage */

namespace StorageBaseEntities
{
    /// <summary>
    /// Métodos de uso para manejo de Alias de Índices del DigitalStorage.
    /// </summary>
    public class IndexManager
    {
        /// <summary>
        /// Holds the names used to manage index aliases.
        /// </summary>
        public IndexManager() { }

        /// <summary>
        /// Nombre de la clase estática.
        /// </summary>
        public static string NAME = "IndexManagement";

        /// <summary>
        /// Nombre del HASH. El HASH en ST es el lugar dónde guardamos información MUY IMPORTANTE para
        /// la relación de indices. Otro ejemplo, donde relacionamos indicedocumento/guid/hash
        /// </summary>
        public static string HASH_TERM_NAME = "indexesHashManagement";
    }
}

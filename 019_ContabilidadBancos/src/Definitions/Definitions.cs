/*
 * Holds a single shared static setting that names a database.
 */
namespace ContabilidadBancos.Definitions
{
    public static class Definitions
    {
        /// <summary>
        /// This field is not readonly, so any caller can reassign it for the whole process.
        /// </summary>
        public static string BaseDatos = "VelrilorWAdmin";
    }
}

/*
 * Holds the user-facing Spanish title and detail texts for sync error codes as public string
 * constants, readable by constant name through getConstMsgSSCi.
 */
namespace SyncCommon.ErrorHandling
{
    public class SyncError
    {
        /// <summary>
        /// Each TITLE_SSCI_ constant pairs with a DETAIL_SSCI_ constant of the same number. Some
        /// titles repeat: 101, 102, 108 and 109 share one text, as do 103 and 104.
        /// </summary>
        public const string TITLE_SSCI_100 = "Error en el proceso de sincronización";
        public const string TITLE_SSCI_101 = "Error de comunicación";
        public const string TITLE_SSCI_102 = "Error de comunicación";
        public const string TITLE_SSCI_103 = "Error en la descarga";
        public const string TITLE_SSCI_104 = "Error en la descarga";
        public const string TITLE_SSCI_105 = "Error al guardar información";
        public const string TITLE_SSCI_106 = "Error al acceder a archivos ZIP";
        public const string TITLE_SSCI_107 = "Error al descomprimir";
        public const string TITLE_SSCI_108 = "Error de comunicación";
        public const string TITLE_SSCI_109 = "Error de comunicación";
        public const string TITLE_SSCI_110 = "Error al crear el directorio local";
        public const string DETAIL_SSCI_100 = "Error en el proceso de sincronización de información. Consulta a tu distribuidor";
        public const string DETAIL_SSCI_101 = "Error de comunicación a los servicios nube. Verifica la conexión a internet y configuración del Firewall";
        public const string DETAIL_SSCI_102 = "Error en la respuesta de los servicios nube. Intenta la petición nuevamente";
        public const string DETAIL_SSCI_103 = "Error al descargar la información de los CFDIs desde los servicios nube. Verifica la conexión a internet y configuración del Firewall";
        public const string DETAIL_SSCI_104 = "Error al descargar la información de los CFDIs desde los servicios nube. Verifica la conexión a internet y configuración del Firewall";
        public const string DETAIL_SSCI_105 = "Error al guardar la información de los CFDIs en el directorio local de descarga. Verifica que cuentes con los permisos y espacio suficiente";
        public const string DETAIL_SSCI_106 = "Error al acceder a los archivos zip en el directorio local de descarga. Si cuentas con antivirus, verifica su configuración";
        public const string DETAIL_SSCI_107 = "Error al descomprimir la información de los CFDIs en el directorio local de descarga. Verifica que cuentes con espacio suficiente";
        public const string DETAIL_SSCI_108 = "Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante el cargado al ADD";
        public const string DETAIL_SSCI_109 = "Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante la actualización de información al ADD";
        public const string DETAIL_SSCI_110 = "Error al crear el directorio local de descarga. Verifica que cuentes con los permisos y espacio suficiente";

        /// <summary>
        /// Finds a public field by its exact, case-sensitive name through reflection and reads it
        /// with GetValue(null), which works because constants are static. For example,
        /// "TITLE_SSCI_105" yields "Error al guardar información", while "DETAIL_SSCI_999" yields
        /// "". A null name makes GetField throw ArgumentNullException. Renaming a constant silently
        /// turns its lookups into empty strings.
        /// </summary>
        public static string getConstMsgSSCi(string constName)
        {
            string msgError = "";

            // The null check returns "" for unknown names. Without it, GetValue would be called on
            // null.
            if (typeof(SyncError).GetField(constName) != null)
            {
                msgError = (string)typeof(SyncError).GetField(constName).GetValue(null);
            }

            return msgError;
        }
    }
}

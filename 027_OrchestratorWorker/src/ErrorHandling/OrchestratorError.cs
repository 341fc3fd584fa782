/*
 * Holds the user-facing error texts, one constant for each code from 100 to 110, and an extension
 * that converts an enum value to another type. The conversion catches its own failures, logs them
 * as fatal, and hands back the type's default instead of throwing.
 */
using SynchronizerLog;
using System;
using System.Reflection;
using System.Data.SqlClient;
namespace OrchestratorWorker.ErrorHandling
{
    public static class OrchestratorError
    {
        public const string
               MSG_SSCI_100 = "SSCi Error en el proceso de sincronización de información. Consulta a tu distribuidor",
               MSG_SSCI_101 = "SSCi Error de comunicación a los servicios nube. Verifica la conexión a internet y configuración del Firewall",
               MSG_SSCI_102 = "SSCi Error en la respuesta de los servicios nube",
               MSG_SSCI_103 = "SSCi Error al descargar la información de los CFDIs desde los servicios nube. Verifica la conexión a internet y configuración del Firewall",
               MSG_SSCI_104 = "SSCi Error al descargar la información de los CFDIs desde los servicios nube. Verifica la conexión a internet y configuración del Firewall",
               MSG_SSCI_105 = "SSCi Error al guardar la información de los CFDIs en el directorio local de descarga. Verifica que cuentes con los permisos y espacio suficiente",
               MSG_SSCI_106 = "SSCi Error al acceder a los archivos zip en el directorio local de descarga. Si cuentas con antivirus, verifica su configuración",
               MSG_SSCI_107 = "SSCi Error al descomprimir la información de los CFDIs en el directorio local de descarga. Verifica que cuentes con espacio suficiente",
               MSG_SSCI_108 = "SSCi Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante el cargado al ADD",
               MSG_SSCI_109 = "SSCi Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante la actualización de información al ADD",
               MSG_SSCI_110 = "SSCi Error al crear el directorio local de descarga. Verifica que cuentes con los permisos y espacio suficiente";

        #region Common Methods 
        /// <summary>
        /// Called on an enum value, so ProcessError.SSCi_105.getEnumValue&lt;int&gt;() yields 105,
        /// the underlying number; asking for string yields the member name, not its Description
        /// text.
        /// </summary>
        public static T getEnumValue<T>(this Enum value)
        {
            T enumValue = default(T);
            try
            {
                // ChangeType throws when T is not a supported conversion target or the number does
                // not fit, such as a value above 255 converted to byte.
                enumValue = (T)Convert.ChangeType(value, typeof(T));
            }
            catch (Exception ex)
            {
                Logger.LogFatal("OrchestratorError", MethodBase.GetCurrentMethod().Name + " - Error al convertir el valor del enum", ex);
            }
            // After a failure this is default(T), so 0 or null may mean either a real value or a
            // failed conversion.
            return enumValue;
        }
        #endregion

    }
}

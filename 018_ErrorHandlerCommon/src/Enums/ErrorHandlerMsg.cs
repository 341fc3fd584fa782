/*
 * Holds the Spanish user-facing texts for error and status codes as public constants. Each name is
 * a prefix (MSG_SSCI_, TITLE_SSCI_ or DETAIL_SSCI_) followed by a number, so a caller can build a
 * field name from a code and fetch its text by reflection through getConstMsgSSCi.
 * ErrorResponseHandler builds these names from ErrorCode values and from plain status ids, so
 * renaming a constant quietly turns its lookup into an empty string. getEnumValue converts an enum
 * member into another type, such as its underlying number, and logs instead of throwing when that
 * fails.
 */
using SynchronizerLog;
using SyncCommon.ErrorHandling;
using System;
using System.Reflection;

namespace ErrorHandlerCommon.Enums
{
    public static class ErrorHandlerMsg
    {
        #region CONTROLLERS 400/500

            /// <summary>
            /// Short messages for the controller error codes. The number after the prefix must
            /// match the int value of the ErrorCode member, because lookups are built as the prefix
            /// plus (int)code.
            /// </summary>
            public const string MSG_SSCI_401 = "El Token ha caducado o no es válido.Intente de nuevo";
            public const string MSG_SSCI_600 = "";
            public const string MSG_SSCI_601 = "El SSCi no pudo resolver la petición, algunos parámetros recibidos son inválidos";
            public const string MSG_SSCI_602 = "El SSCi no pudo hacer uso de su base de datos";
            public const string MSG_SSCI_603 = "El SSCi no pudo realizar la operación";
            public const string MSG_SSCI_604 = "El SSCi no pudo recuperar información de sus propiedades";
            public const string MSG_SSCI_606 = "Petición Fallida";


            /// <summary>
            /// Titles read by ErrorResponseHandler.getResponseMsg and getTitleStatus.
            /// ErrorCode.SSCi_605 has no title, detail or message here, so its lookups fall back to
            /// an empty string.
            /// </summary>
            public const string TITLE_SSCI_401 = "Estado de la solicitud de descarga";
            public const string TITLE_SSCI_600 = "";
            public const string TITLE_SSCI_601 = "El SSCi no pudo resolver la petición";
            public const string TITLE_SSCI_602 = "El SSCi no pudo hacer uso de su base de datos";
            public const string TITLE_SSCI_603 = "El SSCi no pudo realizar la operación";
            public const string TITLE_SSCI_604 = "El SSCi no pudo recuperar información de sus propiedades";
            public const string TITLE_SSCI_606 = "Estado de la solicitud de descarga";


            /// <summary>
            /// Detail texts paired with the titles above, and getResponseMsg puts both into the
            /// same ResponseEntity. For example, SSCi_602 yields the database title with the "does
            /// not exist or is not available" detail.
            /// </summary>
            public const string DETAIL_SSCI_401 = "El Token ha caducado o no es válido.Intente de nuevo";
            public const string DETAIL_SSCI_600 = "";
            public const string DETAIL_SSCI_601 = "Los parámetros recibidos son inválidos";
            public const string DETAIL_SSCI_602 = "La base de datos del SSCi no existe o no está disponible";
            public const string DETAIL_SSCI_603 = "Ocurrió un error en el proceso del servicio";
            public const string DETAIL_SSCI_604 = "No es posible tener acceso a la información solicitada";
            public const string DETAIL_SSCI_606 = "Petición Fallida";


            /// <summary>
            /// Titles keyed by download request status ids rather than ErrorCode values, and these
            /// ids have no MSG_ constant. For example, getTitleStatus(5) builds TITLE_SSCI_5 and
            /// returns this text.
            /// </summary>
            public const string TITLE_SSCI_1 = "Estado de la solicitud de descarga";
            public const string TITLE_SSCI_5 = "Estado de la solicitud de descarga";
            public const string TITLE_SSCI_11 = "Estado de la solicitud de descarga";
            public const string TITLE_SSCI_14 = "Estado de la solicitud de descarga";


            /// <summary>
            /// Detail texts for the same status ids, fetched by getDetailStatus. A status id not
            /// listed here, such as 2, returns an empty string.
            /// </summary>
            public const string DETAIL_SSCI_1 = "La solicitud está siendo atendida por el SAT y puede tardar varios minutos";
            public const string DETAIL_SSCI_5 = "La solicitud está lista para descargar";
            public const string DETAIL_SSCI_11 = "Ocurrió un error al procesar la solicitud de descarga";
            public const string DETAIL_SSCI_14 = "La solicitud ha sido rechazada";
        #endregion

        #region PROCESSERROR 

            /// <summary>
            /// Messages for the ProcessError codes 100 to 110. Unlike the controller messages,
            /// these carry an SSCi prefix inside the text itself.
            /// </summary>
            public const string MSG_SSCI_100 = "SSCi Error en el proceso de sincronización de información. Consulta a tu distribuidor";
            public const string MSG_SSCI_101 = "SSCi Error de comunicación a los servicios nube. Verifica la conexión a internet y configuración del Firewall";
            public const string MSG_SSCI_102 = "SSCi Error en la respuesta de los servicios nube";
            public const string MSG_SSCI_103 = "SSCi Error al descargar la información de los CFDIs desde los servicios nube. Verifica la conexión a internet y configuración del Firewall";
            public const string MSG_SSCI_104 = "SSCi Error al descargar la información de los CFDIs desde los servicios nube. Verifica la conexión a internet y configuración del Firewall";
            public const string MSG_SSCI_105 = "SSCi Error al guardar la información de los CFDIs en el directorio local de descarga. Verifica que cuentes con los permisos y espacio suficiente";
            public const string MSG_SSCI_106 = "SSCi Error al acceder a los archivos zip en el directorio local de descarga. Si cuentas con antivirus, verifica su configuración";
            public const string MSG_SSCI_107 = "SSCi Error al descomprimir la información de los CFDIs en el directorio local de descarga. Verifica que cuentes con espacio suficiente";
            public const string MSG_SSCI_108 = "SSCi Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante el cargado al ADD";
            public const string MSG_SSCI_109 = "SSCi Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante la actualización de información al ADD";
            public const string MSG_SSCI_110 = "SSCi Error al crear el directorio local de descarga. Verifica que cuentes con los permisos y espacio suficiente";

            /// <summary>
            /// Titles for the process errors. Several codes share the same title, so a title alone
            /// does not identify its code.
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

            /// <summary>
            /// Details for the process errors. They match the MSG_ texts without the leading
            /// prefix, except 102, which adds a retry hint.
            /// </summary>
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
        #endregion



        /// <summary>
        /// Looks up a public field of this class by its exact, case-sensitive name and returns its
        /// string value. An unknown name gives an empty string rather than an exception.
        /// </summary>
        public static string getConstMsgSSCi(string constName)
        {
            string respuesta = "";
            if (typeof(ErrorHandlerMsg).GetField(constName) != null)
            {
                // Constants are static, so GetValue takes null as the instance. The cast to string
                // holds because every field declared in this class is a string.
                respuesta = (string)typeof(ErrorHandlerMsg).GetField(constName).GetValue(null);
            }
            return respuesta;
        }
        #region ENUMS VALUES
        /// <summary>
        /// Extension method on any enum value that converts it with Convert.ChangeType. For
        /// example, getEnumValue&lt;int&gt;() on ProcessError.SSCi_105 gives 105.
        /// </summary>
        public static T getEnumValue<T>(this Enum value)
        {
            T enVal;
            enVal = default(T);
            try
            {
                enVal = (T)Convert.ChangeType(value, typeof(T));
            }catch(Exception ex)
            {
                // A conversion failure, such as a target type the enum cannot convert to, is
                // logged as fatal and swallowed. The caller then receives default(T): 0 for
                // numbers and null for reference types.
                Logger.LogFatal("OrchestratorError", MethodBase.GetCurrentMethod().Name + " - Error al convertir el valor del enum", ex);
            }
            return enVal;
        }
        #endregion
    }
}

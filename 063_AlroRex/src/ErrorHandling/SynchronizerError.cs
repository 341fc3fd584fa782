/*
 * Holds fixed client-facing message, title and detail text for each SSCi error code as public
 * constants. It looks them up by name through reflection, so callers can build a name from a
 * prefix and a numeric code instead of switching on the code. For example, prefix TITLE_SSCI_ plus
 * 602 reads the database title.
 */
using System.Reflection;

namespace AlroRex.ErrorHandling
{
    public class SynchronizerError
    {
        public const string MSG_SSCI_600 = "";
        public const string MSG_SSCI_601 = "El SSCi no pudo resolver la petición, algunos parámetros recibidos son inválidos";
        public const string MSG_SSCI_602 = "El SSCi no pudo hacer uso de su base de datos";
        public const string MSG_SSCI_603 = "El SSCi no pudo realizar la operación";
        public const string MSG_SSCI_604 = "El SSCi no pudo recuperar información de sus propiedades";

        public const string TITLE_SSCI_600 = "";
        public const string TITLE_SSCI_601 = "El SSCi no pudo resolver la petición";
        public const string TITLE_SSCI_602 = "El SSCi no pudo hacer uso de su base de datos";
        public const string TITLE_SSCI_603 = "El SSCi no pudo realizar la operación";
        public const string TITLE_SSCI_604 = "El SSCi no pudo recuperar información de sus propiedades";

        public const string DETAIL_SSCI_600 = "";
        public const string DETAIL_SSCI_601 = "Los parámetros recibidos son inválidos";
        public const string DETAIL_SSCI_602 = "La base de datos del SSCi no existe o no está disponible";
        public const string DETAIL_SSCI_603 = "Ocurrió un error en el proceso del servicio";
        public const string DETAIL_SSCI_604 = "No es posible tener acceso a la información solicitada";

        /// <summary>
        /// Obtiene el valor de la constante con el nombre indicado
        /// </summary>
        /// <param name="constName">Nombre de la constante</param>
        /// <returns>Valor de la constante o cadena vacía si no existe</returns>
        public static string getConstMsgSSCi(string constName)
        {
            string message = "";
            // GetField matches public fields by exact, case-sensitive name; const fields count as
            // static, so TITLE_SSCI_601 resolves and title_ssci_601 does not.
            FieldInfo field = typeof(SynchronizerError).GetField(constName);

            // A name with no constant behind it, such as one built from code 605, leaves the
            // default.
            if (field != null)
            {
                // Null is passed as the instance because constants are static; the cast relies on
                // every public field here being a string.
                message = (string)field.GetValue(null);
            }

            return message;
        }
    }
}

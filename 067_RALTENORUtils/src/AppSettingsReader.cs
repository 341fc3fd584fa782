using System;
using System.Configuration;

namespace RALTENOR.Utils
{
    /// <summary>
    /// Permite obtener la configuración que se encuentra en el Web
    /// </summary>
    public class AppSettingsReader
    {
        /// <summary>
        /// Obtiene un entero desde la configuración del appSettings
        /// </summary>
        /// <param name="keyName">Nombre de la llave</param>
        /// <returns>Entero de la configuración</returns>
        /// <exception cref="Exception">Si no se encuentra la llave</exception>
        public static int getIntConfigSetting(String keyName)
        {
            int iAux;
            String strValor = getStringValue(keyName);
            // TryParse leaves iAux at 0 when the value is not an integer, so a malformed entry
            // reads as 0. A missing key still throws from getStringValue.
            Int32.TryParse(strValor, out iAux);
            return iAux;
        }

        /// <summary>
        /// Obtiene un booleano desde la configuración de appSettings
        /// </summary>
        /// <param name="keyName">Nombre de la llave</param>
        /// <returns>Booleano de la configuración</returns>
        public static bool getBoolConfigSetting(String keyName)
        {
            bool result;
            // throwEx is false here: a missing key gives null, which TryParse turns into false.
            // Missing, empty and unparseable values all read as false.
            String paramValue = getStringValue(keyName, false);
            bool.TryParse(paramValue, out result);
            return result;
        }

        /// <summary>
        /// Obtiene una cadena desde la configuración de appSettings
        /// </summary>
        /// <param name="keyName">Nombre de la llave</param>
        /// <returns>Cadena de la configuración</returns>
        /// <exception cref="Exception">Si no se encuentra la llave</exception>
        public static String getStringValue(String keyName, bool throwEx = true)
        {
            System.Collections.Specialized.NameValueCollection appSettings = ConfigurationManager.AppSettings;
            System.Object valor = appSettings[keyName];
            // Throws only when throwEx is set; otherwise a missing key returns null.
            if (valor == null && throwEx)
            {
                throw new Exception("No se encuentra la llave " + keyName + " en el Web.config");
            }
            return valor == null ? null : valor.ToString();
        }

        public static object getSection(String sectionName)
        {
            var resultData = System.Configuration.ConfigurationManager.GetSection(sectionName);

            if ( resultData == null)
                throw new Exception("No se encuentra la sección " + sectionName + " en el Web.config");

            return resultData;
        }

        public static string getValueWithDefault(string key, string defaultValue = "")
        {
            string result = ConfigurationManager.AppSettings[key];
            // Only a missing key falls back to the default; a key present with an empty value
            // returns the empty string.
            if (result == null)
            {
                return defaultValue;
            }

            return result;
        }
    }
}

using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Newtonsoft.Json;

namespace PlatformClientOAuth2.Common
{
    /// <summary>
    /// JSON y configuración del aplicativo anfitrión (app.config o web.config en configPath).
    /// </summary>
    public static class Util
    {
        public static T DeserializeJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string SerializeJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// Lee el valor de &lt;section&gt;&lt;add key="key" value="..."/&gt; del archivo de configuración; vacío si no está.
        /// </summary>
        public static string getAppSettingValueFromProject(string section, string key, string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(configFile(path));
            XmlElement add = doc.SelectSingleNode("/configuration/" + section + "/add[@key='" + key + "']") as XmlElement;
            return add == null ? string.Empty : add.GetAttribute("value");
        }

        /// <summary>
        /// Escribe el valor en el archivo de configuración; false si no se pudo guardar.
        /// </summary>
        public static bool setAppSettingValueFromProject(string section, string key, string value, string path)
        {
            try
            {
                if (value == null)
                    return false;
                string file = configFile(path);
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                XmlNode node = doc.SelectSingleNode("/configuration/" + section);
                if (node == null)
                    node = doc.DocumentElement.AppendChild(doc.CreateElement(section));
                XmlElement add = node.SelectSingleNode("add[@key='" + key + "']") as XmlElement;
                if (add == null)
                {
                    add = (XmlElement)node.AppendChild(doc.CreateElement("add"));
                    add.SetAttribute("key", key);
                }
                add.SetAttribute("value", value);
                doc.Save(file);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Cifra el texto para el usuario actual (DPAPI); null si no se pudo.
        /// </summary>
        public static string cryptoWithoutException(string text)
        {
            try
            {
                return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Descifra un texto de cryptoWithoutException; vacío si no se pudo.
        /// </summary>
        public static string decryptoWithoutException(string text)
        {
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static string configFile(string path)
        {
            if (File.Exists(path))
                return path;
            string web = Path.Combine(path, "web.config");
            return File.Exists(web) ? web : Path.Combine(path, "app.config");
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using UtilsCryptography;

namespace DSLCommon
{
    public static class Util
    {
        /// <summary>
        /// A configuration value as the project writes it encrypted (CryptoProvider); a value that
        /// is not such a text is taken as it is.
        /// </summary>
        public static string DecodeValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            try
            {
                return CryptoProvider.Decrypt(value);
            }
            catch (Exception)
            {
                return value;
            }
        }

        /// <summary>A configuration value as the configuration service hands it (an object holding text).</summary>
        public static string DecodeValue(object value)
        {
            return DecodeValue(value as string);
        }

        /// <summary>The Description attribute of an enum value, or its name when it has none.</summary>
        public static string getDescription(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute != null ? attribute.Description : value.ToString();
        }

        /// <summary>Drops the characters that XML 1.0 does not allow (control characters, lone surrogates).</summary>
        public static string removeInvalidCharacters(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            StringBuilder clean = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (XmlConvert.IsXmlChar(c))
                {
                    clean.Append(c);
                }
            }
            return clean.ToString();
        }

        /// <summary>SHA-256 of the text's UTF-8 bytes, in Base64: the hash that finds duplicate documents.</summary>
        public static string GetHashCodeFromString(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty)));
            }
        }

        /// <summary>The certificate's serial number as the SAT writes it (NoCertificado): the ASCII text that the hex digits encode.</summary>
        public static string getCertNumber(X509Certificate certificate)
        {
            string hex = certificate.GetSerialNumberString();
            StringBuilder number = new StringBuilder();
            for (int i = 0; i + 1 < hex.Length; i += 2)
            {
                number.Append((char)Convert.ToByte(hex.Substring(i, 2), 16));
            }
            return number.ToString();
        }

        /// <summary>True when the object has a public method of that name.</summary>
        public static bool HasMethod(object target, string methodName)
        {
            return target != null && target.GetType().GetMethods().Any(m => m.Name == methodName);
        }

        /// <summary>
        /// The value of an attribute of the first element with that (qualified or local) name;
        /// source is a file path, or the XML itself when isContent. Null when there is none.
        /// </summary>
        public static string getAttribute(string source, string node, string attribute, bool isContent = false)
        {
            XmlDocument document = new XmlDocument();
            if (isContent)
            {
                document.LoadXml(source);
            }
            else
            {
                document.Load(source);
            }
            XmlElement element = FindElement(document, node);
            if (element == null)
            {
                return null;
            }
            XmlAttribute found = element.Attributes.Cast<XmlAttribute>().FirstOrDefault(a => string.Equals(a.LocalName, attribute, StringComparison.OrdinalIgnoreCase));
            return found != null ? found.Value : null;
        }

        /// <summary>The value of an attribute of the first element with that name, found in the text without parsing it; empty when there is none.</summary>
        public static string getAttributeValueRegex(string content, string node, string attribute)
        {
            Match element = Regex.Match(content ?? string.Empty, "<(?:\\w+:)?" + Regex.Escape(node) + "\\b[^>]*>");
            if (!element.Success)
            {
                return string.Empty;
            }
            Match value = Regex.Match(element.Value, "\\b" + Regex.Escape(attribute) + "\\s*=\\s*[\"']([^\"']*)[\"']");
            return value.Success ? value.Groups[1].Value : string.Empty;
        }

        /// <summary>The attributes asked for (by name, any case) of the first element with that name in the file.</summary>
        public static Dictionary<string, string> getNodeAttributes(string filePath, string node, List<string> attributes)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            XmlDocument document = new XmlDocument();
            document.Load(filePath);
            XmlElement element = FindElement(document, node);
            if (element != null)
            {
                foreach (string name in attributes)
                {
                    XmlAttribute found = element.Attributes.Cast<XmlAttribute>().FirstOrDefault(a => string.Equals(a.LocalName, name, StringComparison.OrdinalIgnoreCase));
                    if (found != null)
                    {
                        values[name] = found.Value;
                    }
                }
            }
            return values;
        }

        /// <summary>The kind of a fiscal document, from its root element and version.</summary>
        public static MetadataType ClassifiedDocument(string xml)
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.LoadXml(xml);
            }
            catch (XmlException)
            {
                return MetadataType.Other;
            }
            XmlElement root = document.DocumentElement;
            switch (root.LocalName)
            {
                case "Comprobante":
                    return root.NamespaceURI.StartsWith("http://www.sat.gob.mx/cfd/2") ? MetadataType.CFD : MetadataType.CFDI;
                case "Retenciones": return MetadataType.Retenciones;
                case "Acuse": return MetadataType.Acuse;
                case "Polizas": return MetadataType.Polizas;
                case "Balanza": return MetadataType.Balanza;
                case "Catalogo": return MetadataType.CatalogoCuentas;
                case "AuxiliarCtas": return MetadataType.AuxiliarCtas;
                case "RepAuxFol": return MetadataType.AuxiliarFolios;
                default: return MetadataType.Other;
            }
        }

        /// <summary>Moves the folder to the new path; false (logged) when it cannot.</summary>
        public static bool renameDirectory(string source, string destination)
        {
            try
            {
                Directory.Move(source, destination);
                return true;
            }
            catch (IOException ex)
            {
                SaciLog.Logger.WriteError("renameDirectory - " + ex.Message);
                return false;
            }
            catch (UnauthorizedAccessException ex)
            {
                SaciLog.Logger.WriteError("renameDirectory - " + ex.Message);
                return false;
            }
        }

        /// <summary>Gives every user full control of the folder and what it holds.</summary>
        public static void SetFullAccessPermissionsForEveryone(string path)
        {
            DirectoryInfo directory = new DirectoryInfo(path);
            DirectorySecurity security = directory.GetAccessControl();
            security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
            directory.SetAccessControl(security);
        }

        private static XmlElement FindElement(XmlDocument document, string node)
        {
            return document.GetElementsByTagName("*").Cast<XmlElement>()
                .FirstOrDefault(e => e.Name == node || e.LocalName == node);
        }
    }
}

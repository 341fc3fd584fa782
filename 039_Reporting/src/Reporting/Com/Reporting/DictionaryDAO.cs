using System.Configuration;
using System.IO;

namespace Reporting.Com.Reporting
{
    /// <summary>The data dictionaries of the report designer: the files ReportingPath\catalogos\&lt;name&gt;.xml.</summary>
    internal class DictionaryDAO
    {
        public string GetDictionary(string dictionary)
        {
            string archivo = Path.Combine(ConfigurationManager.AppSettings["ReportingPath"], "catalogos", Path.GetFileName(dictionary) + ".xml");
            return File.Exists(archivo) ? File.ReadAllText(archivo) : "";
        }
    }
}

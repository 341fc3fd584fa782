using System.Configuration;

namespace DigitalStorage.SQL.QM.Config.DataSources
{
    /// <summary>
    /// Where a query reads: the connection string of the database and the dictionary file that
    /// maps the tags to its tables (the AppSetting DictionaryPath when none is given).
    /// </summary>
    public class ConfigQueryDataSource
    {
        private string _diccionario;

        public string DbConnection { get; set; }

        public string GuidEmpresa { get; set; }

        public string Diccionario
        {
            get { return string.IsNullOrEmpty(_diccionario) ? ConfigurationManager.AppSettings["DictionaryPath"] : _diccionario; }
            set { _diccionario = value; }
        }
    }
}

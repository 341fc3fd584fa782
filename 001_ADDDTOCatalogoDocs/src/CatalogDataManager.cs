/*
 * Looks up catalog descriptions and stored text files in a password-protected LiteDB database
 * file. SetDataPath must run first, because it builds the shared static connection string that
 * every later call uses. Each lookup opens its own database instance from that string and disposes
 * it before returning. Both lookups return an empty string when nothing matches.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using LiteDB;

namespace ADD.DTO.CatalogoDocs
{
    public static class CatalogDataManager
    {
        private const string _fileName = "Data.db";
        private const string _password = "YOUR_DB_PASSWORD";
        private static ConnectionString dataDBConString;

        static CatalogDataManager()
        {
        }

        private static string _dataPath;
        public static string GetDataPath
        {
            get { return _dataPath; }
        }

        public static void SetDataPath(string dbPath)
        {
            _dataPath = dbPath;
            // dbPath is joined directly to the file name with no separator, so it must end with
            // one: "C:\data\" gives "C:\data\Data.db".
            dataDBConString = new ConnectionString("filename = " + dbPath + _fileName + ";password = " + _password);
        }

        /// <summary>
        /// Obtiene la decripción de acuerdo a la clave
        /// </summary>
        public static string GetData(string catalogoSAT, string valor)
        {
            var result = string.Empty;

            using (var db = new LiteDatabase(dataDBConString))
            {
                // The match is case-sensitive. The collection name is lowercased, so "Metadata"
                // reads "metadata" and "FormaPago" reads "formapago".
                if (catalogoSAT.Equals("Metadata"))
                {
                    var c = db.GetCollection<DbMetadata>(catalogoSAT.ToLower());
                    // valor must parse as an integer here, or int.Parse throws a FormatException.
                    var des = c.Find(x => x._id == int.Parse(valor)).FirstOrDefault();
                    {
                        if (des != null)
                            result = des.objeto;
                    }
                }
                else
                {
                    var c = db.GetCollection<CatalogoCV>(catalogoSAT.ToLower());
                    var des = c.Find(x => x.Clave == valor).FirstOrDefault();
                    {
                        if (des != null)
                            result = des.Descripcion;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Obtiene el documento sat de acuerdo a su nombre
        /// </summary>
        public static string GetDataFile(string fileName)
        {
            string result = string.Empty;
            using (var db = new LiteDatabase(dataDBConString))
            {
                // Lists every stored file and keeps those whose name matches exactly. With
                // duplicate names, the first one found is used.
                var files = db.FileStorage.FindAll().Where(p => p.Filename == fileName);
                var file = files.FirstOrDefault();
                if (file != null)
                    result = new StreamReader(db.FileStorage.OpenRead(file.Id), Encoding.Default).ReadToEnd();
            }
            return result;
        }

    }

    /// <summary>
    /// Row shape for the metadata collection; GetData matches _id and returns objeto.
    /// </summary>
    public class DbMetadata
    {
        public int _id { get; set; }
        public string objeto { get; set; }
        public string version { get; set; }
    }
}

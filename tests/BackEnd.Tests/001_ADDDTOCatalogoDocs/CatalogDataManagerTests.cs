/*
 * Builds a password-protected LiteDB file, Data.db, in a new temporary folder holding a currency
 * catalogue entry, a metadata record and an uploaded schema file, points CatalogDataManager at
 * that folder, and checks that lookups return the stored values and an empty string for an unknown
 * key or file name.
 */
using System;
using System.IO;
using System.Text;
using ADD.DTO.CatalogoDocs;
using LiteDB;
using Xunit;

namespace BackEnd.Tests.CatalogoDocsTests
{
    public class CatalogDataManagerTests
    {
        [Fact]
        public void GetData_and_GetDataFile_read_the_catalogues_of_Data_db()
        {
            // The folder name ends with a separator, so appending Data.db below names a file
            // inside it, and the same string goes to SetDataPath.
            string dir = Path.Combine(Path.GetTempPath(), "cat" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            using (var db = new LiteDatabase("filename=" + dir + "Data.db;password=YOUR_DB_PASSWORD"))
            {
                db.GetCollection<CatalogoCV>("moneda").Insert(new CatalogoCV { Id = Guid.NewGuid(), Clave = "MXN", Descripcion = "Peso Mexicano" });
                db.GetCollection<DbMetadata>("metadata").Insert(new DbMetadata { _id = 3, objeto = "{\"catalogo\":\"Moneda\"}", version = "1" });
                db.FileStorage.Upload("cfdv33.xsd", "cfdv33.xsd", new MemoryStream(Encoding.Default.GetBytes("<xs:schema/>")));
            }

            CatalogDataManager.SetDataPath(dir);

            Assert.Equal("Peso Mexicano", CatalogDataManager.GetData(SATCatalogo.Moneda.ToString(), "MXN"));
            Assert.Equal(string.Empty, CatalogDataManager.GetData("Moneda", "USD"));
            // A metadata lookup takes the record's numeric _id as text: "3" finds the record
            // inserted with _id 3 and returns its objeto string.
            Assert.Equal("{\"catalogo\":\"Moneda\"}", CatalogDataManager.GetData("Metadata", "3"));
            Assert.Equal("<xs:schema/>", CatalogDataManager.GetDataFile("cfdv33.xsd"));
            Assert.Equal(string.Empty, CatalogDataManager.GetDataFile("none.xsd"));
        }
    }
}

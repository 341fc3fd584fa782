/*
 * Tests FacturaComercialQuerys without a database. In master mode, QueryGenerico builds its SQL
 * from dotted RDL field names into Definitions.smartQuery. It then fails with
 * NullReferenceException, and the stored SQL is inspected. resuelveTabla swaps legacy table keys
 * for table names.
 */
using System;
using System.Text.RegularExpressions;
using FacturaComercial;
using Utilidades;
using Xunit;

namespace BackEnd.Tests.FacturaComercialTests
{
    public class FacturaComercialQuerysTests
    {
        // No SQL Server here: the query is built from the RDL fields, then running it fails on the
        // missing connection, and the built query stays in Definitions.smartQuery.
        [Fact]
        public void Master_mode_builds_the_query_from_the_RDL_fields()
        {
            var querys = new FacturaComercialQuerys(null);
            // FUNCIONES fields become computed columns. The two address fields collapse into one
            // DomicilioCliente column, the two product fields share one join, and the unknown
            // X.NOEXISTE must leave no comma before FROM.
            Assert.Throws<NullReferenceException>(() => querys.QueryGenerico("cSerieDocumento=A,cFolio=10,ciddocumentode=4", "", (int)Modo.MASTER, "1",
                "MGW10010.MGW10008.CFOLIO,MGW10005.CNOMBREUNIDAD,MGW10005.CNOMBREPRODUCTO,MGW10002A.CNOMBRECALLE,MGW10002A.CCODIGOPOSTAL,MGW10008.FUNCIONES.FBASE0,MGW10010.FUNCIONES.FPRECIONETO,X.NOEXISTE"));
            string sql = FacturaComercial.Definitions.Definitions.smartQuery;

            Assert.Contains("Doc.CFOLIO AS MGW10008_CFOLIO", sql);
            Assert.Contains("AS fBase0", sql);
            Assert.Contains("AS fPrecioNeto", sql);
            Assert.Single(Regex.Matches(sql, "AS DomicilioCliente"));
            Assert.Single(Regex.Matches(sql, "JOIN admProductos"));
            Assert.True(sql.IndexOf("JOIN admProductos") < sql.IndexOf("JOIN admUnidadesMedidaPeso"));
            Assert.DoesNotMatch(@",\s*FROM admDocumentos", sql);
            Assert.Contains("Doc.CSERIEDOCUMENTO = '$P!{Serie}'", sql);
        }

        [Fact]
        public void Legacy_table_keys_resolve_to_the_tables()
        {
            var querys = new FacturaComercialQuerys(null);
            // Known keys become table names; the unknown MGW10099 is left as written.
            Assert.Equal("admDocumentos.CFOLIO = admMovimientos.CIDDOCUMENTO AND admProductos.CIDPRODUCTO = MGW10099.X",
                querys.resuelveTabla("MGW10008.CFOLIO = MGW10010.CIDDOCUMENTO AND MGW10005.CIDPRODUCTO = MGW10099.X"));
        }
    }
}

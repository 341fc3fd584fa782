/*
 * Turns JSON queries into SQL through the same steps the storage uses. These steps are the
 * array-form parameters, SqlQueryParameterAdapter, JSON again, and SqlConstructor over one data
 * source whose dictionary is the CSV file. The tests check the parameterized text and its values,
 * the text with values written inline, and which inputs are refused with QueryManagerException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DigitalStorage.SQL.QM;
using DigitalStorage.SQL.QM.Config.DataSources;
using DigitalStorage.SQL.QM.ErrorHandling;
using DigitalStorage.SQL.QM.SqlParamConfig;
using Newtonsoft.Json;
using Xunit;

namespace BackEnd.Tests.DigitalStorageSQLQM
{
    public class QueryBuilderTests
    {
        private const string Dictionary = "DigitalStorage.SQL.QM/Diccionario.csv";

        /// <summary>The steps of the storage's DataContext: array form, adapter, JSON, constructor on the data source.</summary>
        private static SqlQuery Build(string json)
        {
            // There is one data source, so Single expects exactly one query from Build.
            var dataSources = new List<ConfigQueryDataSource> { new ConfigQueryDataSource() { Diccionario = Dictionary, GuidEmpresa = "E1" } };
            SqlQueryParameters parameters = SqlQueryParameterAdapter.ConvertParameter(JsonConvert.DeserializeObject<SqlQueryStringArrayParameter>(json));
            return SqlConstructor.Create().ConfigDataSource(dataSources)
                                 .ConfigQuery(JsonConvert.SerializeObject(parameters)).Build().Single();
        }

        [Fact]
        public void AJsonQueryBecomesASelectOverTheDictionaryTablesWithItsValuesAsParameters()
        {
            // 'Nada' has no mapping and is absent from the SELECT. O 3 gives IN, O 0 gives =, O 1
            // gives LIKE, and O 2 gives a date range from day/month/year text. I 1 wraps a
            // condition in NOT, and the value NULL becomes IS NULL with no parameter.
            SqlQuery query = Build(@"{'ATTR':['GuidDocument','UUID','Nada'],
                'COND':[{'C':'Type_Otro','V':['CFDI','CFD'],'O':3},{'C':'MetadataEstatusApp','V':['Recibido'],'O':0,'I':1},
                        {'C':'RFCEmisor','V':['AB_'],'O':1},{'C':'Fecha','V':['01/02/2020|29/02/2020'],'O':2},{'C':'UUID','V':['NULL'],'O':0,'I':1}],
                'SORT':{'A':['Fecha:Total']}}");

            // Documento is the base table and Comprobante is joined because columns from both are
            // used; the sort entry "Fecha:Total" becomes two DESC columns.
            Assert.Equal("SELECT Documento.GuidDocument GuidDocument, Comprobante.UUID UUID FROM Documento"
                + " LEFT JOIN Comprobante ON Documento.GuidDocument = Comprobante.IdDocumento"
                + " WHERE Documento.Tipo IN (@p0, @p1) AND NOT (Documento.EstatusApp = @p2) AND (Comprobante.EmisorRfc LIKE @p3)"
                + " AND (Comprobante.Fecha >= @p4 AND Comprobante.Fecha < @p5) AND NOT (Comprobante.UUID IS NULL)"
                + " ORDER BY Comprobante.Fecha DESC, Comprobante.Total DESC", query.Text);
            // Parameters follow their order in the text. 'AB_' becomes %AB[_]% so the underscore
            // matches only itself. The range's end day becomes the next day, used with <, so the
            // whole end day is included.
            Assert.Equal(new object[] { "CFDI", "CFD", "Recibido", "%AB[_]%", new DateTime(2020, 2, 1), new DateTime(2020, 3, 1) },
                         query.Parameters.Select(p => p.Value).ToArray());
        }

        [Fact]
        public void TheTextHandedToAStoredProcedureQuotesItsValues()
        {
            // The SqlQuery is converted to string, which gives the text with values written inline
            // instead of parameters.
            string text = Build("{'ATTR':['UUID'],'COND':[{'C':'RFCEmisor','V':[\"X' OR 1=1 --\"],'O':0},{'C':'Fecha','V':['31/12/2019'],'O':2}]}");

            // The quote in the value is doubled inside an N'' literal, so the injected text stays
            // a string. A single date becomes a one-day range written as yyyyMMdd HH:mm:ss.
            Assert.Equal("SELECT Comprobante.UUID UUID FROM Comprobante WHERE Comprobante.EmisorRfc = N'X'' OR 1=1 --'"
                + " AND (Comprobante.Fecha >= '20191231 00:00:00' AND Comprobante.Fecha < '20200101 00:00:00')", text);
        }

        [Fact]
        public void AQueryTheDictionaryCannotMapIsRefused()
        {
            // An unmapped condition column, the operator code 7 and a date in year-month-day form
            // are each refused.
            Assert.Throws<QueryManagerException>(() => Build("{'ATTR':['UUID'],'COND':[{'C':'NoExiste','V':['1'],'O':0}]}"));
            Assert.Throws<QueryManagerException>(() => Build("{'ATTR':['UUID'],'COND':[{'C':'UUID','V':['1'],'O':7}]}"));
            Assert.Throws<QueryManagerException>(() => Build("{'ATTR':['UUID'],'COND':[{'C':'Fecha','V':['2020-01-31'],'O':2}]}"));
        }
    }
}

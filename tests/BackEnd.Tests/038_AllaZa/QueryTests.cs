/*
 * Builds SQL from a column list and a JSON queryset the same way the storage layer does, using the
 * data dictionary in Diccionario.csv. The first test checks that a filter value never appears in
 * the SQL text: it must travel as a parameter, and every parameter must be referenced. The second
 * checks that a column missing from the dictionary makes the build throw, and that the metadata
 * check reports the unknown field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AllaZa.CommonDC;
using DigitalStorage.SQL.QM;
using DigitalStorage.SQL.QM.Config.DataSources;
using DigitalStorage.SQL.QM.SqlParamConfig;
using DSLCommon.Parameters;
using Newtonsoft.Json;
using Xunit;

namespace BackEnd.Tests.AllaZa
{
    public class QueryTests
    {
        /// <summary>
        /// Diccionario.csv is read from the test output folder.
        /// </summary>
        private static readonly string Dictionary = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Diccionario.csv");

        /// <summary>The way the storage's DataContext builds its SQL: queryset (GetDocuments/GetDatas) to QM JSON, then SQL.</summary>
        private static SqlQuery build(string columns, string querySet)
        {
            // `QueryParse` turns the columns and queryset into QM JSON. That JSON is deserialized,
            // adapted by `SqlQueryParameterAdapter` and serialized again into the JSON
            // `ConfigQuery` takes.
            string qm = new QueryParse(columns, querySet).initParse();
            SqlQueryStringArrayParameter stringParameters = JsonConvert.DeserializeObject<SqlQueryStringArrayParameter>(qm);
            string customJson = JsonConvert.SerializeObject(SqlQueryParameterAdapter.ConvertParameter(stringParameters));
            // `Build()` may return several queries; `Single()` requires exactly one here.
            return SqlConstructor.Create()
                .ConfigDataSource(new List<ConfigQueryDataSource> { new ConfigQueryDataSource { Diccionario = Dictionary } })
                .ConfigQuery(customJson)
                .Build().Single();
        }

        [Fact]
        public void A_json_query_becomes_sql_whose_values_are_parameters()
        {
            // The value contains a quote and a second SQL statement, and the queryset adds a sort
            // entry on `Fecha`.
            SqlQuery query = build("UUID,RFCEmisor", "[{'C':'RFCEmisor','V':[\"AAA010101AAA'; DROP TABLE Documento;--\"],'O':0},{'C':['Fecha'],'S':'D'}]");

            Assert.Contains("UUID", query.Text);
            Assert.Contains("RFCEmisor", query.Text);
            Assert.Contains("Documento", query.Text);
            Assert.DoesNotContain("AAA010101AAA", query.Text);
            Assert.DoesNotContain("DROP", query.Text);
            Assert.Contains(query.Parameters, p => "AAA010101AAA'; DROP TABLE Documento;--".Equals(p.Value));
            // Each parameter's name must appear in the SQL, so no value is left unbound.
            Assert.All(query.Parameters, p => Assert.Contains(p.ParameterName, query.Text));
            Assert.Contains("ORDER BY", query.Text.ToUpperInvariant());
        }

        [Fact]
        public void A_tag_the_dictionary_lacks_is_refused_and_named()
        {
            // "NoExiste" is not in the dictionary, so the build is expected to throw.
            Assert.ThrowsAny<Exception>(() => build("UUID", "[{'C':'NoExiste','V':['1'],'O':0}]"));

            // The dictionary is set on the shared `DictionaryMapContext.Instance` before
            // `DictionaryItem` checks the metadata.
            DictionaryMapContext.Instance.ConfigDictionary(new ConfigQueryDataSource { Diccionario = Dictionary });
            ValidationItemResult result = new DictionaryItem().IsMetadataItem(new InputArrayMetadata
            {
                data = new List<MetadataParameter> { new MetadataParameter { Field = "Serie", Value = "A" }, new MetadataParameter { Field = "NoExiste", Value = "1" } }
            });
            Assert.False(result.isValid);
            // "Serie" passes, so the result names "NoExiste" as the item that failed.
            Assert.Equal("NoExiste", result.Item);
        }
    }
}

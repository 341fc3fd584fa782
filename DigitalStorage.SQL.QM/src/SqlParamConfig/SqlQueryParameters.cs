using DigitalStorage.SQL.QM.Paramerters;
using DigitalStorage.SQL.QM.Parameters;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DigitalStorage.SQL.QM.SqlParamConfig
{
    /// <summary>
    /// A JSON query as the services write it (JSON.NET reads the single quotes):
    /// {'ATTR':[tags],'COND':[{'C':tag,'V':[values],'O':0,'I':0}],'SORT':{'A':[tags]}}.
    /// </summary>
    public class SqlQueryStringArrayParameter
    {
        [JsonProperty("ATTR")]
        public List<string> Atributos { get; set; } = new List<string>();

        [JsonProperty("COND")]
        public List<SqlQueryArrayCondition> Condiciones { get; set; } = new List<SqlQueryArrayCondition>();

        [JsonProperty("SORT")]
        public SqlQueryArraySort Sort { get; set; }
    }

    /// <summary>The same query with each condition and order tag read into its parts; what SqlConstructor.ConfigQuery takes.</summary>
    public class SqlQueryParameters
    {
        public List<string> Atributos { get; set; } = new List<string>();
        public List<SqlQueryCondition> Conditions { get; set; } = new List<SqlQueryCondition>();
        public List<SqlQueryOrder> Order { get; set; } = new List<SqlQueryOrder>();
    }
}

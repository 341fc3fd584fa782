using Newtonsoft.Json;
using System.Collections.Generic;

namespace DigitalStorage.SQL.QM.Paramerters
{
    /// <summary>A condition as the services write it: {'C':tag,'V':[values],'O':operator,'I':1 to negate}.</summary>
    public class SqlQueryArrayCondition
    {
        [JsonProperty("C")]
        public string Campo { get; set; }

        [JsonProperty("V")]
        public List<string> Valores { get; set; }

        [JsonProperty("O")]
        public int Operador { get; set; }

        [JsonProperty("I")]
        public int Inverso { get; set; }
    }

    /// <summary>
    /// The order as the services write it: {'A':['tag', 'tag:']}; a tag followed by ':' sorts
    /// descending, and 'a:b' sorts both descending.
    /// </summary>
    public class SqlQueryArraySort
    {
        [JsonProperty("A")]
        public List<string> Atributos { get; set; }
    }
}

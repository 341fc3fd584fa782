using System.Collections.Generic;
using System.Linq;

namespace DSLCommon
{
    /// <summary>One parameter of a document operation (stamping): its group, key and value.</summary>
    public class Parameter
    {
        public string Group { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>The parameters of a document operation, read by group (e.g. "metadata": the MetadataApp to add).</summary>
    public class DocumentParameters
    {
        public List<Parameter> Parameters { get; set; } = new List<Parameter>();

        public List<Parameter> GetParameterItems(string group)
        {
            return Parameters.Where(p => p.Group == group).ToList();
        }
    }
}

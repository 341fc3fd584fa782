/*
 * Lists three database kinds, each tagged with a Description attribute holding readable text.
 */
using System.ComponentModel;

namespace AllaZa.SQLQM
{
    public enum DatabaseType
    {
        [Description("Document")]
        DOCUMENT,
        [Description("Other")]
        OTHER,
        [Description("Undefined")]
        UNDEFINED
    }
}

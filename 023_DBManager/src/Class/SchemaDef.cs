/*
 * Plain data classes for a database schema: a SchemaDef holds tables, each table holds columns,
 * and ColumnsImport adds a status and new type and length to a column.
 */
using System.Collections.Generic;

namespace DBManager.Class
{
    public class SchemaDef
    {
        public List<Table> Tables { get; set; }
    }
    public class Table
    {
        public string TableName { get; set; }
        public List<Column> Columns { get; set; }
    }
    public class Column
    {
        public string ColumnName { get; set; }
        public int ColumnPosition { get; set; }
        /// <summary>
        /// Key, length, nullability and default values are kept as strings, so callers must parse
        /// them.
        /// </summary>
        public string IsPk { get; set; }
        public string DataType { get; set; }
        public string Length { get; set; }
        public string AllowNulls { get; set; }
        public string DefaultValue { get; set; }
    }
    public class ColumnsImport : Column
    {
        public int Status { get; set; }
        public string NewDataType { get; set; }
        public string NewLength { get; set; }
    }
}

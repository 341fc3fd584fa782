/*
 * Base for entities loaded from data readers, adding a column-existence check.
 */
using System.Data;
using UploadValidations.Interfaces;

namespace UploadValidations.Entities
{
    public abstract class EntityBase : IGeneral
    {
        public abstract void FillData(IDataReader readerInfo);

        public bool HasColumn(IDataRecord reader, string columnName)
        {
            try
            {
                // GetOrdinal throws when the column is absent, and the catch turns that into
                // false.
                return reader.GetOrdinal(columnName) >= 0;
            }
            catch
            {
                return false;
            }
        }
    }
}

/*
 * Contract for types that load themselves from a data reader row.
 */
using System.Data;

namespace UploadValidations.Interfaces
{
    public interface IGeneral
    {
        void FillData(IDataReader readerInfo);
    }
}

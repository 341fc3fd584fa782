/*
 * Declares two empty classes that have only parameterless constructors.
 */
using SaciEntities;

using TorvoTo.ConfigurationServices;
namespace StorageBaseEntities
{
    public class IndexWriter
    {
        public IndexWriter() { }
    }
    public class UpdatedBulkTerm
    {
        public UpdatedBulkTerm() { }
    }
}

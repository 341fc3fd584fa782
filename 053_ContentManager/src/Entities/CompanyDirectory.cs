/*
 * Holds two folder dictionaries: one for documents, one for other content.
 */
namespace ContentManager.Entities
{
    public class CompanyDirectory
    {
        public Common.FolderDictionary documentFolder { get; set; }
        public Common.FolderDictionary otherFolder { get; set; }
    }
}

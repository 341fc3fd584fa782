/*
 * Keeps, per company key, a process-wide pair of file counters by subfolder, one for document
 * content and one for other content. getCompanyDirectory returns the shared entry for a key. Each
 * FolderDictionary starts with keys A to Z at 0, and setCountFiles raises one key's count.
 */
using ContentManager.Entities;
using System.Collections.Concurrent;

namespace ContentManager.Common
{
    public class DirectoryDictionary
    {
        //La llave es la compañia; el valor contiene las carpetas document y otros con la cantidad de archivos de cada subcarpeta
        private static ConcurrentDictionary<string, CompanyDirectory> manager = new ConcurrentDictionary<string, CompanyDirectory>();
        
        public static CompanyDirectory getCompanyDirectory(string guidCompany)
        {

            // Built on every call and thrown away by GetOrAdd when the key already exists; keys
            // here are not lowercased, so differently cased ids get separate entries.
            CompanyDirectory value = new CompanyDirectory();
            value.documentFolder = new FolderDictionary();
            value.otherFolder = new FolderDictionary();

            return manager.GetOrAdd(guidCompany, value);
        }
    }

    public class FolderDictionary
    {
        private string[] directories = new string[]{"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T",
                                                    "U","V","W","X","Y","Z"};
        public ConcurrentDictionary<string, int> manager = null;

        public FolderDictionary()
        {
            manager = new ConcurrentDictionary<string, int>();

            foreach (var folder in directories)
            {
                getCountFiles(folder);
            }
        }

        public int getCountFiles(string folder)
        {
            return manager.GetOrAdd(folder, 0);
        }

        public void setCountFiles(string folder, int count)
        {
            // A missing key is added with count; an existing key rises by one whatever count is,
            // so C at 4 with count 9 becomes 5.
            manager.AddOrUpdate(folder, count, (k, v) => v += 1);
        }
    }
}

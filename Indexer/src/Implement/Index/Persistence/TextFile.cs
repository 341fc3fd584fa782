/*
 * Writes and reads one text file whose path is the folder joined with the file name; a null folder
 * leaves the bare file name. Write replaces the whole file as UTF-8 and creates the folder first.
 */
using System.IO;
using System.Text;

namespace Indexer.Implement.Index.Persistence
{
    /// <summary>A text file of the index folders, written whole (its folder is made when missing).</summary>
    public class TextFile
    {
        private readonly string path;

        public TextFile(string folder, string fileName)
        {
            // With a null folder the path is just the file name, so it resolves against the
            // current directory.
            path = Path.Combine(folder ?? string.Empty, fileName);
        }

        public string FullName
        {
            get { return path; }
        }

        public void Write(string text)
        {
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // A null text writes an empty file.
            File.WriteAllText(path, text ?? string.Empty, Encoding.UTF8);
        }

        public string Read()
        {
            // Throws when the file does not exist, since Read creates nothing.
            return File.ReadAllText(path, Encoding.UTF8);
        }
    }
}

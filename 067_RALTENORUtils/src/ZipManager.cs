/*
 * Packs in-memory byte arrays into a zip archive, optionally password-protected, and returns it as
 * a rewound MemoryStream. The password is fixed at construction.
 */
using System.IO;
using System.Collections.Generic;
using Ionic.Zip;

namespace RALTENOR.Utils
{
    /// <summary> 
    /// Class that create a zip file with the document a title is givin
    /// </summary>
    public class ZipManager
    {

        #region CONSTRUCTORS
        public ZipManager()
        {
        }

        public ZipManager(string password)
        {
            this.password = password;
        }
        #endregion CONSTRUCTORS

        #region METHODS
        public MemoryStream createZipFromFiles(List<byte[]> files, List<string> fileNames)
        {
            MemoryStream memoryStream = new MemoryStream();

            using (ZipFile zipFile = new ZipFile())
            {

                // A null or blank password leaves the archive unencrypted; it is set before
                // AddEntry so the added entries use it.
                if (!string.IsNullOrWhiteSpace(password))
                {
                    zipFile.Password = password;
                }

                if (files != null && fileNames != null)
                {
                    // fileNames is indexed by position in files, so it needs at least files.Count
                    // entries.
                    for(int i = 0; i < files.Count; i++)
                    {
                        zipFile.AddEntry(fileNames[i], files[i]);
                    }
                    zipFile.Save(memoryStream);
                    memoryStream.Position = 0;
                    return memoryStream;
                }
            }
            // If either list is null, nothing is saved and null is returned.
            return null;
        }
        #endregion METHODS

        #region FIELDS
        string password;
        #endregion FIELDS
    }
}

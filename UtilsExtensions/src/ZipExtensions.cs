using System;
using System.IO;
using System.Linq;
using Ionic.Zip;

namespace UtilsExtensions
{
    public static class ZipExtensions
    {
        /// <summary>
        /// Extracts the entry named fileName (found in folderInZip, or anywhere when that is empty) of the zip file as
        /// extractTo\fileName, opening it with the password when one is given. False when the zip holds no such entry or
        /// the file exists and overwrite is false.
        /// </summary>
        public static bool ExtractFileFromZip(string zipFile, string extractTo, string password, string fileName, string folderInZip, bool overwrite)
        {
            using (ZipFile zip = ZipFile.Read(zipFile))
            {
                ZipEntry entry = zip.Entries.FirstOrDefault(e => !e.IsDirectory
                    && string.Equals(Path.GetFileName(e.FileName), fileName, StringComparison.OrdinalIgnoreCase)
                    && (string.IsNullOrEmpty(folderInZip) || e.FileName.StartsWith(folderInZip.Replace('\\', '/'), StringComparison.OrdinalIgnoreCase)));
                string target = Path.Combine(extractTo, fileName);
                if (entry == null || (File.Exists(target) && !overwrite))
                {
                    return false;
                }
                Directory.CreateDirectory(extractTo);
                using (FileStream output = File.Create(target))
                {
                    if (string.IsNullOrEmpty(password))
                    {
                        entry.Extract(output);
                    }
                    else
                    {
                        entry.ExtractWithPassword(output, password);
                    }
                }
                return true;
            }
        }
    }
}

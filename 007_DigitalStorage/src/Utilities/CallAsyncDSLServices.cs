using System;
using System.IO;
using System.Linq;
using Ionic.Zip;
using TorvoTo.ConfigurationServices;

namespace DigitalStorage.Utilities
{
    /// <summary>
    /// The backup, zip extraction and restore of an index, run in the background: while a process runs
    /// the file "&lt;process guid&gt;.tmp" exists in the working folder, and an error is left in
    /// "&lt;process guid&gt;.log" (what GetBackupRestoreStatus reads).
    /// </summary>
    public class CallAsyncDSLServices
    {
        public delegate void AsyncBackupIndex(string processGuid, string guidDSL, string backUpPath, bool addBakFile, string configFilePath, string companyPath);
        public delegate void AsyncExtractZip(string processGuid, string pathSource, string restorePath);
        public delegate void AsyncRestoreIndex(string processGuid, string guidDSL, string sourceIndexPath);

        private static string IndexLocationPath()
        {
            return (string)new ConfigurationClient().GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
        }

        private static void Run(string processGuid, string guidDSL, DSLCommon.semaphore.ProviderProcess? process, Action work)
        {
            string temporal = processGuid + ".tmp";
            File.WriteAllText(temporal, DateTime.Now.ToString("o"));
            try
            {
                work();
            }
            catch (Exception ex)
            {
                File.WriteAllText(processGuid + ".log", ex.Message);
                DSLCommon.DSLErrorHandler.WriteError(ex, "CallAsyncDSLServices");
            }
            finally
            {
                if (process.HasValue)
                {
                    DSLCommon.semaphore.ProviderLock.setAsyncProcess(guidDSL, process.Value, processGuid);
                }
                File.Delete(temporal);
            }
        }

        /// <summary>Zips the company's index folder into backUpPath (a folder: the zip is named after the company).</summary>
        public void BackupIndex(string processGuid, string guidDSL, string backUpPath, bool addBakFile, string configFilePath, string companyPath)
        {
            Run(processGuid, guidDSL, DSLCommon.semaphore.ProviderProcess.RespaldarBackup, () =>
            {
                Directory.CreateDirectory(backUpPath);
                using (ZipFile zip = new ZipFile())
                {
                    zip.AddDirectory(Path.Combine(IndexLocationPath(), guidDSL), guidDSL);
                    if (addBakFile && !string.IsNullOrEmpty(configFilePath) && File.Exists(configFilePath))
                    {
                        zip.AddFile(configFilePath, string.Empty);
                    }
                    zip.Save(Path.Combine(backUpPath, guidDSL + ".zip"));
                }
            });
        }

        public void ExtractZip(string processGuid, string pathSource, string restorePath)
        {
            Run(processGuid, null, null, () =>
            {
                using (ZipFile zip = ZipFile.Read(pathSource))
                {
                    zip.ExtractAll(restorePath, ExtractExistingFileAction.OverwriteSilently);
                }
            });
        }

        /// <summary>Puts back the company's index from a backup zip (or a folder) made by BackupIndex.</summary>
        public void RestoreIndex(string processGuid, string guidDSL, string sourceIndexPath)
        {
            Run(processGuid, guidDSL, DSLCommon.semaphore.ProviderProcess.RestaurarBackup, () =>
            {
                string root = IndexLocationPath();
                if (File.Exists(sourceIndexPath))
                {
                    using (ZipFile zip = ZipFile.Read(sourceIndexPath))
                    {
                        // A backup of this company replaces its folder: a Lucene commit written after the backup
                        // would otherwise stay the one the index reads.
                        string target = Path.Combine(root, guidDSL);
                        if (zip.EntryFileNames.Any(name => name.StartsWith(guidDSL + "/", StringComparison.OrdinalIgnoreCase)) && Directory.Exists(target))
                        {
                            Directory.Delete(target, true);
                        }
                        zip.ExtractAll(root, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
                else
                {
                    string target = Path.Combine(root, guidDSL);
                    foreach (string file in Directory.GetFiles(sourceIndexPath, "*", SearchOption.AllDirectories))
                    {
                        string destination = Path.Combine(target, file.Substring(sourceIndexPath.Length).TrimStart('/', '\\'));
                        Directory.CreateDirectory(Path.GetDirectoryName(destination));
                        File.Copy(file, destination, true);
                    }
                }
            });
        }
    }
}

/*
 * Tests the process-folder life cycle of `SynchronizerFileManager.FileManager`: create the folder,
 * save a ZIP into it, unzip it, list its documents, then delete it. ZIPs are built in memory, with
 * entries of mixed types and one entry name that climbs out of the folder. The test expects only
 * `.xml` and `.json` entries, in either case, to be extracted. It also expects empty ZIPs, missing
 * ZIPs and an empty RFC to be refused with `false`.
 */
using System.IO;
using System.IO.Compression;
using System.Text;
using SyncCommon.Util;
using SynchronizerFileManager;
using Xunit;

namespace BackEnd.Tests.SynchronizerFileManagerTests
{
    public class FileManagerTests
    {
        /// <summary>
        /// Every entry gets the same small XML text; only the entry names vary between tests.
        /// </summary>
        private static MemoryStream Zip(params string[] entryNames)
        {
            var stream = new MemoryStream();
            // `leaveOpen` is true, so disposing the archive writes the ZIP's central directory
            // without closing the `MemoryStream`.
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                foreach (string name in entryNames)
                {
                    using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), Encoding.UTF8))
                    {
                        writer.Write("<cfdi:Comprobante/>");
                    }
                }
            }
            // Rewound so `saveZip` reads the ZIP from its start.
            stream.Position = 0;
            return stream;
        }

        [Fact]
        public void A_saved_zip_is_unzipped_into_the_process_folder_keeping_only_xml_and_json()
        {
            var fm = new SynchronizerFileManager.FileManager();
            string guidProcess = System.Guid.NewGuid().ToString();
            // The folder has to exist before `saveZip` writes into it.
            Assert.True(fm.createFolder("AAA010101AAA", "company", guidProcess));

            // Five entries: two XML files differing only in extension case, one JSON, one text
            // file, and "../outside.xml", which points above the process folder.
            Assert.True(fm.saveZip("AAA010101AAA", "company", guidProcess, "package.zip", Zip("a.xml", "b.XML", "meta.json", "readme.txt", "../outside.xml")));
            Assert.True(fm.fileExist("AAA010101AAA", "company", guidProcess, "package.zip"));
            Assert.True(fm.unzipFolder("AAA010101AAA", "company", guidProcess, "package.zip"));

            string folder = fm.getFolderPath("AAA010101AAA", "company", guidProcess);
            Assert.EndsWith(Path.Combine("DownloadXML", "AAA010101AAA", "company", guidProcess), folder);
            Assert.True(File.Exists(Path.Combine(folder, "a.xml")));
            Assert.True(File.Exists(Path.Combine(folder, "b.XML")));
            Assert.True(File.Exists(Path.Combine(folder, "meta.json")));
            Assert.False(File.Exists(Path.Combine(folder, "readme.txt")));
            // The climbing entry must not have been written beside the process folder.
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(folder), "outside.xml")));
            // Only meta.json matches `DocType.JSON`.
            Assert.Single(fm.getListDocumentPaths("AAA010101AAA", "company", guidProcess, DocType.JSON));

            Assert.True(fm.deleteFolder("AAA010101AAA", "company", guidProcess));
            // Once the folder is deleted, its path is expected to come back empty.
            Assert.Equal("", fm.getFolderPath("AAA010101AAA", "company", guidProcess));
        }

        [Fact]
        public void A_zip_without_documents_or_a_missing_zip_is_not_unzipped()
        {
            var fm = new SynchronizerFileManager.FileManager();
            string guidProcess = System.Guid.NewGuid().ToString();
            fm.createFolder("AAA010101AAA", "company", guidProcess);
            fm.saveZip("AAA010101AAA", "company", guidProcess, "empty.zip", Zip("readme.txt"));

            // The only entry is a .txt, so there is nothing to unzip and the call returns `false`.
            Assert.False(fm.unzipFolder("AAA010101AAA", "company", guidProcess, "empty.zip"));
            Assert.False(fm.unzipFolder("AAA010101AAA", "company", guidProcess, "missing.zip"));
            // An empty RFC makes `saveZip` refuse the save.
            Assert.False(fm.saveZip("", "company", guidProcess, "p.zip", Zip("a.xml")));
        }
    }
}

/*
 * Tests that drive the shared storage server through its client. Each test first stores CFDI
 * metadata in the "Lucene" index with the fixture's Store, then searches, reads, deletes, backs
 * up, restores or reindexes it, and checks the answers. Searches use quoted field terms such as
 * "guid:<guid>", and every test stores under fresh Guids, so tests that share one server and one
 * index do not see each other's documents. Found counts the rows of such a search, and Until polls
 * a condition for work the server finishes in the background. BodyType checks the report document
 * classes without the server, building them through reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Xml;
using DSLCommon;
using Xunit;

namespace BackEnd.Tests.DigitalStorageTests
{
    // 007's digital storage hosted by 014 (ServiceLoader.xml) and called through its client (012's
    // TorvoTo.DigitalStorageServices). SQL Server is not on these machines, so the documents go to the file index:
    // the default store "Lucene" (StoreLucene over the Indexer's Lucene.Net index under indexLocationPath).
    [Collection("SACi server")]
    public class DigitalStorageTests
    {
        /// <summary>
        /// The fixture of the "SACi server" collection: xUnit passes one instance to every test
        /// class of the collection, so documents stored by one test stay in the index for the rest.
        /// </summary>
        private readonly StorageHostFixture saci;

        public DigitalStorageTests(StorageHostFixture saci)
        {
            this.saci = saci;
        }

        [Fact]
        public void A_document_stored_in_the_file_index_is_found_by_its_terms_and_read_back_by_its_guid()
        {
            string guid = Guid.NewGuid().ToString();
            // Store writes this UUID into the Timbre element of the CFDI, and the read-back below
            // looks for it in the returned XML.
            string uuid = Guid.NewGuid().ToString().ToUpper();
            saci.Store(guid, uuid);

            // Phrase query on the guid field: exactly one row must match, and that row's text must
            // carry the guid.
            var found = saci.Storage().SearchDocumentSort("Lucene", "\"guid:" + guid + "\"", null, false);
            Assert.Single(found.rows);
            Assert.Contains(guid, found.rows[0]);
            // A guid that was never stored must find nothing; rows may come back null instead of
            // empty, hence the fallback to an empty array.
            Assert.Empty(saci.Storage().SearchDocumentSort("Lucene", "\"guid:" + Guid.NewGuid() + "\"", null, false).rows ?? new string[0]);

            // Store always writes Folio="7", so finding it shows that the body of the stored CFDI
            // was returned with the metadata.
            string xml = saci.Storage().GetXMLString("Lucene", guid);
            Assert.Contains("Folio=\"7\"", xml);
            Assert.Contains(uuid, xml);
        }

        [Fact]
        public void A_call_of_a_session_that_is_not_signed_in_is_refused()
        {
            string guid = Guid.NewGuid().ToString();
            saci.Store(guid, Guid.NewGuid().ToString());

            // A random session guid has never signed in, so the read must fail with a fault whose
            // message holds the text DSLErrorConvert gives for code 12401.
            FaultException refused = Assert.ThrowsAny<FaultException>(() => saci.Storage().GetXMLDocument(Guid.NewGuid().ToString(), guid));
            Assert.Contains(DSLErrorHandler.DSLErrorConvert("12401").SaciMessage, refused.Message);

            // The same read with a signed-in session succeeds, which shows that the refusal came
            // from the session and not from the document.
            Assert.Contains("Folio=\"7\"", saci.Storage().GetXMLDocument(saci.Login("Lucene"), guid));
        }

        [Fact]
        public void A_backup_of_the_file_index_restored_brings_back_a_document_deleted_after_it()
        {
            string kept = Guid.NewGuid().ToString(), deleted = Guid.NewGuid().ToString();
            saci.Store(kept, Guid.NewGuid().ToString().ToUpper());
            saci.Store(deleted, Guid.NewGuid().ToString().ToUpper());
            string session = saci.Login("Lucene");
            // The backup is expected as Lucene.zip, named after the index, in the respaldos folder
            // passed as the target directory.
            string zip = Path.Combine(saci.Folder, "respaldos", "Lucene.zip");

            // The call answers with a process name before the zip is complete, so the test waits
            // on the files and not on the call.
            string backup = saci.Storage().BackupIndex(session, Path.GetDirectoryName(zip), false, null);
            // The backup is done when its zip is there and its process's temporary file (in the server's folder) is gone.
            Until(() => File.Exists(zip) && !File.Exists(Path.Combine(saci.Folder, backup + ".tmp")));
            // Deleted only after the backup, so the zip still holds the document while the live
            // index does not.
            saci.Storage().DeleteFile("Lucene", "\"guid:" + deleted + "\"", true);
            Assert.Equal(0, Found(deleted));

            saci.Storage().RestoreIndex(session, zip);
            // The restore runs in the background and replaces the index folder: a search while it does may fail.
            Until(() => { try { return Found(deleted) == 1; } catch (FaultException) { return false; } });
            // The document kept throughout must also be found once the restored index is in place.
            Assert.Equal(1, Found(kept));
        }

        [Fact]
        public void Two_CFDI_deleted_in_calls_of_their_own_from_two_threads_are_both_deleted()
        {
            string first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            saci.Store(first, Guid.NewGuid().ToString().ToUpper());
            saci.Store(second, Guid.NewGuid().ToString().ToUpper());
            string session = saci.Login("Lucene");

            // The first delete runs on the test thread, and the expected text is the storage's
            // success answer.
            Assert.Equal("Los documentos han sido eliminados.", saci.Storage().DeleteDocumentsCFDI(session, new[] { first }));
            string answer = null;
            // The second delete uses the same session from a new thread and is joined before the
            // checks, so the two calls never overlap.
            Thread other = new Thread(() => answer = saci.Storage().DeleteDocumentsCFDI(session, new[] { second }));
            other.Start();
            other.Join();
            Assert.Equal("Los documentos han sido eliminados.", answer);
            // Both CFDI must be gone, so the hit counts of their guids add up to 0.
            Assert.Equal(0, Found(first) + Found(second));
        }

        [Fact]
        public void Documents_stored_from_threads_of_their_own_after_a_file_that_fails_to_index_are_all_stored()
        {
            // A payload that is not Base64 must make IndexFile fail; the stores that follow check
            // that indexing still works after that failure.
            Assert.ThrowsAny<FaultException>(() => saci.Storage().IndexFile("Lucene", Guid.NewGuid() + ".xml", "no es base64"));

            string[] guids = Enumerable.Range(0, 4).Select(i => Guid.NewGuid().ToString()).ToArray();
            foreach (string guid in guids)
            {
                Exception error = null;
                // An exception on the worker thread would not reach xUnit, so it is caught into
                // error and asserted on the test thread after Join.
                Thread other = new Thread(() => { try { saci.Store(guid, Guid.NewGuid().ToString().ToUpper()); } catch (Exception e) { error = e; } });
                other.Start();
                other.Join();
                Assert.Null(error);
            }
            // Four documents were stored, so the hits of their guids must total 4.
            Assert.Equal(guids.Length, guids.Sum(Found));
        }

        [Fact]
        public void A_CFDI_of_a_company_kept_in_SQL_Server_that_cannot_be_deleted_is_answered_as_not_deleted()
        {
            // Any company but "Lucene" is kept by 036 in SQL Server, which is not on these machines: its delete fails.
            string answer = saci.Storage().DeleteDocumentsCFDI(saci.Login(Guid.NewGuid().ToString()), new[] { Guid.NewGuid().ToString() });

            // A random company guid gives a session for a company other than "Lucene", so its
            // delete must fail; only the opening and closing text of the answer are checked.
            Assert.StartsWith("El o los comprobantes no se pueden eliminar", answer);
            Assert.EndsWith("<br> desasocie el comprobante e intente de nuevo.", answer);
        }

        [Fact]
        public void A_reindex_finds_a_document_of_the_folder_missing_from_the_index_and_its_status_names_the_index_while_it_runs()
        {
            string guid = Guid.NewGuid().ToString();
            saci.Store(guid, Guid.NewGuid().ToString().ToUpper());
            // After this call the document is missing from the index, while the test expects its
            // file in the folder to let the reindex bring it back.
            saci.Storage().DeleteFile("Lucene", "\"guid:" + guid + "\"", false);
            Assert.Equal(0, Found(guid));
            // A large file in the folder keeps the reindex running for a while (about 2 s).
            string filler = Path.Combine(saci.Folder, "Indices", "Lucene", "relleno.xml");
            // 2,500,000 repeats of the 8-character "relleno " give 20,000,000 characters of text,
            // plus the two tags.
            File.WriteAllText(filler, "<Relleno>" + string.Concat(Enumerable.Repeat("relleno ", 2500000)) + "</Relleno>");

            // Reindex must accept the request; its progress is then polled because the work
            // finishes in the background.
            Assert.True(saci.Storage().Reindex("Lucene"));
            string status = "";
            // Polls until a status appears or the document is back; status keeps the last value
            // read, so a reindex that ends before any status is seen leaves it empty and fails the
            // asserts below.
            Until(() => (status = saci.Storage().GetProcessStatus("Lucene")) != "" || Found(guid) == 1);
            // The status is text split by |, starting with the index name and naming the stage
            // INDEXACION.
            Assert.StartsWith("Lucene|", status);
            Assert.Contains("|INDEXACION|", status);
            // The first wait may have stopped on the status alone, so the document is waited for
            // again.
            Until(() => Found(guid) == 1);
            File.Delete(filler);
        }

        [Fact]
        public void A_reference_saved_on_a_received_CFDI_keeps_it_among_the_received_ones()
        {
            string guid = Guid.NewGuid().ToString();
            // Store writes "Recibido" as the appStatus element of the application metadata.
            saci.Store(guid, Guid.NewGuid().ToString().ToUpper(), "Recibido");
            // Both terms must match the same row, so this query finds the CFDI only while it is
            // still marked as received.
            string received = "\"appStatus:Recibido\" \"guid:" + guid + "\"";
            Assert.Single(saci.Storage().SearchDocumentSort("Lucene", received, null, false).rows ?? new string[0]);

            // Setting the reference must keep appStatus: the query below keeps the Recibido term
            // and adds the new referencia term.
            saci.Storage().SetMetadataApp(saci.Login("Lucene"), guid, TorvoTo.DigitalStorageServices.MetadataAppType.ReferenceApp, "REF-1");
            Assert.Single(saci.Storage().SearchDocumentSort("Lucene", received + " \"referencia:REF-1\"", null, false).rows ?? new string[0]);
        }

        [Fact]
        public void A_reference_saved_on_a_CFDI_keeps_the_data_of_an_application_the_storage_does_not_know()
        {
            string guid = Guid.NewGuid().ToString();
            // origen is an element of the application metadata that the storage has no field of
            // its own for.
            XmlElement origin = new XmlDocument().CreateElement("origen");
            origin.InnerText = "Portal";
            Metadata metadata = new Metadata
            {
                GuidDocument = guid,
                Type = MetadataType.CFDI,
                MetadataApp = new MetadataMetadataApp { Any = new[] { origin } },
                Document = Serializer.GetXMLElement(Serializer.SerializeObject(new Document { Type = DocumentType.XML, Body = Serializer.GetXMLElement(
                    "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" Version=\"4.0\" Serie=\"A\" Folio=\"8\" Total=\"58.00\"><cfdi:Emisor Rfc=\"AAA010101AAA\" /></cfdi:Comprobante>") }))
            };
            // Indexed with IndexFile directly, because Store's metadata can carry only an
            // appStatus element.
            saci.Storage().IndexFile("Lucene", guid + ".xml", Convert.ToBase64String(Encoding.UTF8.GetBytes(Serializer.SerializeObject(metadata))));
            string kept = "\"origen:Portal\" \"guid:" + guid + "\"";
            Assert.Single(saci.Storage().SearchDocumentSort("Lucene", kept, null, false).rows ?? new string[0]);

            saci.Storage().SetMetadataApp(saci.Login("Lucene"), guid, TorvoTo.DigitalStorageServices.MetadataAppType.ReferenceApp, "REF-2");
            // After the reference is set, the new referencia term and the earlier origen term must
            // each still find the document.
            Assert.Single(saci.Storage().SearchDocumentSort("Lucene", "\"referencia:REF-2\" \"guid:" + guid + "\"", null, false).rows ?? new string[0]);
            Assert.Single(saci.Storage().SearchDocumentSort("Lucene", kept, null, false).rows ?? new string[0]);
        }

        [Fact]
        public void The_body_of_a_folio_ledger_report_is_stored_as_a_folio_report()
        {
            // Both versions of the folio ledger report, each with its own document class, must
            // give a body of type AuxiliarFolios.
            Assert.Equal(DocumentType.AuxiliarFolios, BodyType(typeof(global::DigitalStorage.Documents.DocumentAuxiliarFolios), new DSLCommon.CFDI.RepAuxFol()));
            Assert.Equal(DocumentType.AuxiliarFolios, BodyType(typeof(global::DigitalStorage.Documents.DocumentAuxiliarFolios_1_3), new DSLCommon.CFDI.RepAuxFolSACI_1_3()));
        }

        /// <summary>The type of the body that SetDocumentBody writes for the report, on a document made without its constructors
        /// (they call the configuration service).</summary>
        private static DocumentType BodyType(Type type, object report)
        {
            // No constructor runs, so every field holds its default until it is set below.
            object document = FormatterServices.GetUninitializedObject(type);
            // _metaDocument is declared on the base MetadataDocument, so it is looked up on that
            // type and not on the concrete one.
            FieldInfo metadata = typeof(global::DigitalStorage.MetadataDocument).GetField("_metaDocument", BindingFlags.Instance | BindingFlags.NonPublic);
            metadata.SetValue(document, new Metadata());
            type.GetField("_document", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(document, report);
            // SetDocumentBody takes no arguments, so both fields must be set before it is invoked.
            type.GetMethod("SetDocumentBody").Invoke(document, null);
            // The Document element that SetDocumentBody wrote into the metadata is parsed back as
            // a Document to read its Type.
            return Serializer.DeserializeObject<Document>(((Metadata)metadata.GetValue(document)).Document.OuterXml).Type;
        }

        private int Found(string guid)
        {
            // Number of rows of a guid search, with null rows counted as 0.
            return (saci.Storage().SearchDocumentSort("Lucene", "\"guid:" + guid + "\"", null, false).rows ?? new string[0]).Length;
        }

        private static void Until(Func<bool> done)
        {
            // The condition is checked before each 200 ms sleep, so one that is already true
            // returns at once; the deadline is 30 s from the call.
            for (DateTime end = DateTime.Now.AddSeconds(30); !done(); Thread.Sleep(200))
            {
                Assert.True(DateTime.Now < end, "not done in 30 s");
            }
        }
    }
}

using System;
using System.Linq;
using System.ServiceModel;
using System.Text;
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
        private readonly StorageHostFixture saci;

        public DigitalStorageTests(StorageHostFixture saci)
        {
            this.saci = saci;
        }

        [Fact]
        public void A_document_stored_in_the_file_index_is_found_by_its_terms_and_read_back_by_its_guid()
        {
            string guid = Guid.NewGuid().ToString();
            string uuid = Guid.NewGuid().ToString().ToUpper();
            saci.Store(guid, uuid);

            var found = saci.Storage().SearchDocumentSort("Lucene", "\"guid:" + guid + "\"", null, false);
            Assert.Single(found.rows);
            Assert.Contains(guid, found.rows[0]);
            Assert.Empty(saci.Storage().SearchDocumentSort("Lucene", "\"guid:" + Guid.NewGuid() + "\"", null, false).rows ?? new string[0]);

            string xml = saci.Storage().GetXMLString("Lucene", guid);
            Assert.Contains("Folio=\"7\"", xml);
            Assert.Contains(uuid, xml);
        }

        [Fact]
        public void A_call_of_a_session_that_is_not_signed_in_is_refused()
        {
            string guid = Guid.NewGuid().ToString();
            saci.Store(guid, Guid.NewGuid().ToString());

            FaultException refused = Assert.ThrowsAny<FaultException>(() => saci.Storage().GetXMLDocument(Guid.NewGuid().ToString(), guid));
            Assert.Contains(DSLErrorHandler.DSLErrorConvert("12401").SaciMessage, refused.Message);

            Assert.Contains("Folio=\"7\"", saci.Storage().GetXMLDocument(saci.Login("Lucene"), guid));
        }
    }
}

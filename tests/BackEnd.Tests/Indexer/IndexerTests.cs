/*
 * Indexes 1001 metadata documents into a new temporary index and checks that a phrase query on
 * each guid finds exactly one row. Each Metadata object is serialized and Base64-encoded before
 * IndexFile takes it. IndexSearchDAO then opens the same root and "Lucene" name to search.
 */
using System;
using System.IO;
using System.Linq;
using DSLCommon;
using Indexer.Implement.Index;
using Xunit;

namespace BackEnd.Tests.IndexerTests
{
    public class IndexerTests
    {
        [Fact]
        public void A_thousand_and_one_metadata_documents_indexed_as_the_storage_indexes_them_are_each_found_by_their_guid()
        {
            string root = Path.Combine(Path.GetTempPath(), "indexer-" + Guid.NewGuid().ToString("N"));
            string[] guids = Enumerable.Range(0, 1001).Select(i => Guid.NewGuid().ToString()).ToArray();
            IndexFileDAO index = new IndexFileDAO(new StringLock(), root, "Lucene");
            foreach (string guid in guids)
            {
                Metadata metadata = new Metadata { GuidDocument = guid, Type = MetadataType.CFDI };
                index.IndexFile(guid + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(Serializer.SerializeObject(metadata)), true);
            }

            IndexSearchDAO search = new IndexSearchDAO(root, "Lucene");
            // Collects the guids whose search does not return exactly one row. An empty result
            // means no guid was missing or indexed twice.
            Assert.Empty(guids.Where(guid => search.Search("\"guid:" + guid + "\"").rows.Count != 1));
            Directory.Delete(root, true);
        }
    }
}

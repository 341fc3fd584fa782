/*
 * Checks that ContentManager refuses bad arguments: an empty company name, an empty document list,
 * a list of 101 documents, an empty document id or a null stream. Reads return null in these
 * cases, and writes and deletes return false.
 */
using ContentManager;
using ContentManager.Entities;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace BackEnd.Tests.ContentManagerParts
{
    public class ContentManagerTests
    {
        /// <summary>
        /// Builds count search entries with ids doc0, doc1 and so on, all of type DOCUMENT.
        /// Search(0) gives an empty list.
        /// </summary>
        private static List<DocumentSearch> Search(int count)
        {
            return Enumerable.Range(0, count).Select(i => new DocumentSearch { guidDocument = "doc" + i, dbDocumentType = DBDocumentType.DOCUMENT }).ToList();
        }

        /// <summary>The requests that the content manager refuses before it opens the company's content databases.</summary>
        [Fact]
        public void RefusesIncompleteOrOversizedRequestsBeforeTheDatabase()
        {
            IContentManager contentManager = new global::ContentManager.ContentManager();

            Assert.Null(contentManager.getContentDocs("", Search(1)));
            Assert.Null(contentManager.getContentDocs("empresa", Search(0)));
            Assert.Null(contentManager.getContentDocs("empresa", Search(101)));
            Assert.False(contentManager.writeContentDoc("empresa", "", "a.xml", new MemoryStream(), "CFDI", "2024-01-01"));
            Assert.False(contentManager.writeContentDoc("empresa", "doc", "a.xml", null, "CFDI", "2024-01-01"));
            Assert.False(contentManager.deleteContentDoc("", "doc", "CFDI", false));
        }
    }
}

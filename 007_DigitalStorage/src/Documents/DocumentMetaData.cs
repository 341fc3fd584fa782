/*
 * Metadata-only document whose constructors just pass their arguments to MetadataDocument; both
 * IDocument members throw NotSupportedException, so all work goes through the inherited metadata
 * members.
 */
using System;
using DigitalStorage.Interface;
using DSLCommon;
using DSLCommon.Interface;

namespace DigitalStorage.Documents
{
    public class DocumentMetaData : MetadataDocument,IDocument
    {
        public DocumentMetaData(Guid guidDocument, string indexName)
            : base(guidDocument, indexName)
        {
        }

        public DocumentMetaData(string indexName)
            : base(indexName)
        {
        }

        #region IDocument Members

        public IDocumentBase GetDocument()
        {
            throw new NotSupportedException();
        }

        public void SetDocument(Metadata document)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}

/*
 * Concrete document status that passes the document Guid and index name straight to
 * DocumentStatusBase.
 */
using System;

namespace DigitalStorage
{
    public class DocumentStatusDS : DocumentStatusBase
    {
        public DocumentStatusDS(Guid guidDocument, string indexName) : base(guidDocument, indexName)
        {
        }
    }
}

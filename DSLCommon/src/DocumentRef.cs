/*
 * Serializable pair of a document GUID string and its metadata type.
 */
using System;

namespace DSLCommon
{
    [Serializable]
    public class DocumentRef
    {
        public string GuidDocument { get; set; }
        public MetadataType DocumentType { get; set; }

        public DocumentRef()
        {
        }
    }
}

/*
 * Index name and keyword for a search request. Both start as empty strings, but the setters accept
 * null, so either can be null later.
 */
using System;
using System.ServiceModel;

namespace StorageBaseEntities
{
    public class SearchDocumentParameter
    {
        private String _indexName;
         private String _keyword;

         public SearchDocumentParameter()
         {
             _indexName = string.Empty;
             _keyword = string.Empty;
         }

        public String IndexName {  get { return _indexName; } set { _indexName = value; } }
         public String Keyword { get { return _keyword; } set { _keyword = value; } }
    }
}
